/*
 * Digit sprite that builds its frames on Start and shows frame Klatka on every Update.
 */
using UnityEngine;

public class cyfra : UVanimatorClass {
    public int Klatka;

    void Start () {
        DoStart();
    }

    void Update () {
        UpdateUvs(Klatka);
    }
}
