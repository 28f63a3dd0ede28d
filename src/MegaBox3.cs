/*
 * Declares MegaBox3 as a public class that has no members.
 */
using UnityEngine;

public class MegaBox3
{
}
