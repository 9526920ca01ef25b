/*
 * Serializable pair of float bounds, such as the perfect marker's pulse scale range.
 */
using UnityEngine;
[System.Serializable]
public class Property_MinMax{
    public float min = 0;
    public float max = 0;
    public Property_MinMax(float min, float max)
    {
        this.min = min;
        this.max = max;
    }
}
