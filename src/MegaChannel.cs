/*
 * Enum of the four color channels: Red, Green, Blue, then Alpha.
 */
using UnityEngine;

public enum MegaChannel
{
	Red,
	Green,
	Blue,
	Alpha
}
