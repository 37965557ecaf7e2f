/*
 * Shared layer name strings, so each name is spelled once.
 */
using UnityEngine;

public static class Layers
{
    public static string Enamies = "Enamies";
    public static string CulingTrigers = "CulingTrigers";
}
