/*
 * Five targets, numbered from zero: Height is 0 and Pivot is 4.
 */
using UnityEngine;

public enum TargetEnum
{
    Height,
    Distance,
    PanX,
    PanY,
    Pivot
}
