/*
 * Enum of two handle types: Position, numbered 0, and Free, numbered 1.
 */
using UnityEngine;

public enum MegaHandleType
{
	Position,
	Free
}
