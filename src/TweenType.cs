/*
 * Playback modes for a tween: play once, repeat, or alternate back and forth.
 */
using UnityEngine;

public enum TweenType
{
    Once,
    Loop,
    PingPong
}
