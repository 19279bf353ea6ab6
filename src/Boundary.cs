/*
 * Serializable holder for two Vector2 values named min and max.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
    public Vector2 min, max;
}
