// Plays Unity's part for a sail and the world: makes the objects, sends them Start, then Update each frame.
// dotnet run --project example -- <mesh.obj> <frames> [Field=value ...]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Invariant culture keeps "." as the decimal point when floats are parsed and printed, whatever
// the machine's locale.
CultureInfo invariant = CultureInfo.InvariantCulture;

// Only lines whose first word is exactly "v" and that have at least three coordinates become
// vertices, so faces, normals ("vn") and texture lines are skipped.
Vector3[] vertices = File.ReadLines(args[0])
	.Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
	.Where(words => words.Length >= 4 && words[0] == "v")
	.Select(words => new Vector3(float.Parse(words[1], invariant), float.Parse(words[2], invariant), float.Parse(words[3], invariant)))
	.ToArray();

GameObject sail = new GameObject();
// The UV array starts with one zeroed entry per vertex, so its length matches the vertices.
sail.AddComponent<MeshFilter>().mesh = new Mesh { vertices = vertices, uv = new Vector2[vertices.Length] };
TextureApply textureApply = sail.AddComponent<TextureApply>();
// Each argument after the frame count, such as Name=value, sets the public TextureApply field of
// that name, converted to its type; a name with no such field throws. These run before Start, so
// Start sees them.
foreach (string setting in args.Skip(2)) {
	string[] nameAndValue = setting.Split('=', 2);
	FieldInfo field = typeof(TextureApply).GetField(nameAndValue[0]);
	field.SetValue(textureApply, Convert.ChangeType(nameAndValue[1], field.FieldType, invariant));
}

GameObject world = new GameObject();
world.AddComponent<WorldRotation>();

// The sail comes before the world, so in each frame the sail gets Start and Update first.
GameObject[] scene = { sail, world };
foreach (GameObject gameObject in scene)
	gameObject.SendMessage("Start");
// The frame count runs down to zero, so a zero or negative count sends no Update; every frame
// lasts 1/60 s.
for (int frame = int.Parse(args[1]); frame > 0; frame--) {
	Time.deltaTime = 1f / 60f;
	foreach (GameObject gameObject in scene)
		gameObject.SendMessage("Update");
}

Vector2[] uv = ((MeshFilter)sail.GetComponent(typeof(MeshFilter))).mesh.uv;
for (int i = 0; i < uv.Length; i++)
	Console.WriteLine(string.Format(invariant, "{0}: {1} {2}", i, uv[i].x, uv[i].y));
// Unit Z passed through the world's rotation shows how far the world has turned.
Vector3 forward = world.transform.localToWorldMatrix.MultiplyPoint3x4(new Vector3(0, 0, 1));
Console.WriteLine(string.Format(invariant, "world forward: ({0}, {1}, {2})", forward.x, forward.y, forward.z));
