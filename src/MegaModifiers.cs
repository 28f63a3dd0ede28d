/*
 * Declares MegaModifiers as a public class that has no members.
 */
using UnityEngine;

public class MegaModifiers
{
}
