/*
 * Enum of interpolation methods: None, Linear, and Bez, numbered 0 to 2.
 */
using UnityEngine;

public enum MegaInterpMethod
{
	None,
	Linear,
	Bez
}
