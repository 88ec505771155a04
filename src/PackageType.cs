/*
 * Three package kinds, numbered from zero: WHITE is 0, UNION 1, AD 2.
 */
using UnityEngine;

public enum PackageType
{
    WHITE,
    UNION,
    AD
}
