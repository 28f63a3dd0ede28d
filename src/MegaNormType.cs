/*
 * Enum of three choices: Normals, Vertices, or Average, numbered 0 to 2.
 */
using UnityEngine;

public enum MegaNormType
{
	Normals,
	Vertices,
	Average
}
