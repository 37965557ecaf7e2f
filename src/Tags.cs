/*
 * One shared tag name string, so the spelling is written once.
 */
using UnityEngine;

public static class Tags
{
    public static string EnamySoldier = "EnamySoldier";
}
