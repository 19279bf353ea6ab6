/*
 * Runs a follower as the only scene and checks that each checked frame moves it to the target's
 * position, copying the target's forward only with faceForward; without it, the facing stays as it
 * was after the first frame.
 */
using System;
using UnityEngine;
using Xunit;

public class FollowTransformTests
{
	[Fact]
	public void EachUpdateCopiesThePositionAndTheFacingOnlyWithFaceForward()
	{
		foreach (bool faceForward in new[] { true, false })
		{
			Transform target = new GameObject().transform;
			var follower = new FollowTransform { targetTransform = target, faceForward = faceForward };
			Game.Start(scenes: new (string, Func<MonoBehaviour>)[] { ("Follow", () => follower) });
			Vector3 facing = follower.transform.forward;
			foreach (float step in new[] { 1f, 2f })
			{
				target.position = new Vector3(step, 2 * step, 3 * step);
				target.forward = new Vector3(0, step, 0);
				Engine.Frame();
				Assert.Equal(target.position, follower.transform.position);
				Assert.Equal(faceForward ? target.forward : facing, follower.transform.forward);
			}
		}
	}
}
