/*
 * Checks that WorldRotation turns its object about Y by 0.3 degrees per second of deltaTime, over
 * frames of very different lengths.
 */
using System;
using UnityEngine;
using Xunit;

public class WorldRotationTests
{
	[Fact]
	public void UpdateTurnsTheWorldAboutYByItsDeltaTime()
	{
		GameObject world = new GameObject();
		world.AddComponent<WorldRotation>();
		world.SendMessage("Start");
		float[] frames = { 1f / 60f, 10f, 50f };
		foreach (float deltaTime in frames) {
			Time.deltaTime = deltaTime;
			world.SendMessage("Update");
		}
		// Here 0.3*(1/60+10+50) gives about 18.005 degrees, so forward should be (sin, 0, cos) of
		// that.
		double angle = 0.3 * (frames[0] + frames[1] + frames[2]) * Math.PI / 180;
		Vector3 forward = world.transform.localToWorldMatrix.MultiplyPoint3x4(new Vector3(0, 0, 1));
		Assert.Equal(Math.Sin(angle), forward.x, 1e-5);
		Assert.Equal(0, forward.y, 1e-5);
		Assert.Equal(Math.Cos(angle), forward.z, 1e-5);
	}
}
