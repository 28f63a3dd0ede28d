/*
 * Enum choosing whether to alter offset, scale, or both of them.
 */
using UnityEngine;

public enum MegaAlter
{
	Offset,
	Scale,
	Both
}
