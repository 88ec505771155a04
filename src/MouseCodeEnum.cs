/*
 * Lists mouse inputs: the scroll wheel and X and Y axes, plus None.
 */
using UnityEngine;

public enum MouseCodeEnum { None, ScrollWheel, X, Y }
