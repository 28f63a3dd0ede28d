/*
 * Bit flags for mesh channels; All sets bits 0 to 14, beyond the eight named flags.
 */
using System;
using UnityEngine;

[Flags]
public enum MegaModChannel
{
	None		= 0,
	Verts		= (1 << 0),
	UV			= (1 << 1),
	UV1			= (1 << 2),
	UV2			= (1 << 3),
	Normals		= (1 << 4),
	Tris		= (1 << 5),
	Col			= (1 << 6),
	Selection	= (1 << 7),
	All			= ((1 << 15) - 1)
}
