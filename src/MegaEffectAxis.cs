/*
 * Enum of axis choices: X, Y, or both together as XY.
 */
using UnityEngine;

public enum MegaEffectAxis
{
	X,
	Y,
	XY
}
