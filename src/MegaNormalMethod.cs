/*
 * Enum choosing between two normal methods, Unity and Mega, numbered 0 and 1.
 */
using UnityEngine;

public enum MegaNormalMethod
{
	Unity,
	Mega
}
