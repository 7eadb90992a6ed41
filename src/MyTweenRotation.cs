/*
 * Lerps Euler angles from 'from' to 'to', so a 0-to-360 span spins a full turn.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Tween/360Rotation")]
public class MyTweenRotation : TweenRotation
{

	protected override void OnUpdate(float factor, bool isFinished)
	{
		cachedTransform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
	}
}
