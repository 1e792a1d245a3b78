// Stand-in for DOTween, the tween library: a tween moves a Transform's local rotation or height from where it is to
// the end value over its duration as the engine stand-in's frames run, then lands on the end value, is killed and
// calls its OnKill callback. A duration of 0 lands on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public class Tween
	{
		internal Vector3 from;

		internal Vector3 to;

		internal float duration;

		internal float elapsed;

		internal Action<Vector3> apply;

		internal TweenCallback onKill;

		public Tween OnKill(TweenCallback action)
		{
			onKill = action;
			return this;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			return TweenUpdater.Add(target.localRotation.eulerAngles, endValue, duration, delegate(Vector3 value)
			{
				target.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			});
		}

		public static Tween DOLocalMoveY(this Transform target, float endValue, float duration)
		{
			Vector3 from = target.localPosition;
			return TweenUpdater.Add(from, new Vector3(from.x, endValue, from.z), duration, delegate(Vector3 value)
			{
				target.localPosition = value;
			});
		}
	}

	internal class TweenUpdater : MonoBehaviour
	{
		private static List<Tween> tweens;

		internal static Tween Add(Vector3 from, Vector3 to, float duration, Action<Vector3> apply)
		{
			if (tweens == null)
			{
				tweens = new List<Tween>();
				new GameObject("[DOTween]").AddComponent<TweenUpdater>();
			}
			Tween tween = new Tween
			{
				from = from,
				to = to,
				duration = duration,
				apply = apply
			};
			tweens.Add(tween);
			return tween;
		}

		private void Update()
		{
			foreach (Tween tween in tweens.ToArray())
			{
				tween.elapsed += UnityEngine.Time.deltaTime;
				float t = (tween.elapsed >= tween.duration) ? 1f : (tween.elapsed / tween.duration);
				tween.apply(new Vector3(tween.from.x + (tween.to.x - tween.from.x) * t, tween.from.y + (tween.to.y - tween.from.y) * t, tween.from.z + (tween.to.z - tween.from.z) * t));
				if (t >= 1f)
				{
					tweens.Remove(tween);
					tween.onKill?.Invoke();
				}
			}
		}
	}
}
