/*
 * Enum of repeat modes: Loop, Clamp or PingPong, numbered 0 to 2.
 */
using UnityEngine;

public enum MegaRepeatMode
{
	Loop,
	Clamp,
	PingPong
}
