using UnityEngine;

/// <summary>
/// Only two modes, and Replace is the zero default.
/// </summary>
public enum MegaBlendAnimMode
{
	Replace,				// Existing anims are replaced
	Additive,				// Added
}
