using UnityEngine;

/// <summary>
/// The values follow declaration order, so inserting a member shifts every later value.
/// </summary>
public enum MegaLinkSrc
{
	Position,
	LocalPosition,
	Rotation,
	LocalRotation,
	Scale,
	DotRotation,			// Dot of ourrotation with base rotation
	Angle,					// Angle of our rotation with base rotation
	RotationXY,
	RotationXZ,
	RotationYZ
}
