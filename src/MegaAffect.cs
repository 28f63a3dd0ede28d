/*
 * Enum of axis choices: the seven combinations of X, Y, Z, plus None.
 */
using UnityEngine;

public enum MegaAffect
{
	X,
	Y,
	Z,
	XY,
	XZ,
	YZ,
	XYZ,
	None
}
