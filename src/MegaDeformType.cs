/*
 * Enum of three deform types: Old, RayCast and NearPoint, numbered 0 to 2.
 */
using UnityEngine;

public enum MegaDeformType
{
	Old,
	RayCast,
	NearPoint
}
