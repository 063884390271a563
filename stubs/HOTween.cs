// Replaces HOTween (Holoville.HOTween), the tween engine, which no registry here serves: a small working
// replacement written from easy.fall's call. It really tweens the named property on the engine
// stand-in's frames, with only the ease and loop type that the game asks for.
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { EaseInOutBounce }

	public enum LoopType { Yoyo }

	public class TweenParms
	{
		internal string property;
		internal Vector3 value;
		internal bool relative;
		internal int loops = 1;

		public TweenParms Prop (string propName, Vector3 endValue, bool isRelative){
			property = propName;
			value = endValue;
			relative = isRelative;
			return this;
		}
		/// <summary>
		/// The in-out bounce is the only ease here.
		/// </summary>
		public TweenParms Ease (EaseType easeType){
			return this;
		}
		/// <summary>
		/// Each loop plays the tween once; a yoyo plays every second loop backwards.
		/// </summary>
		public TweenParms Loops (int loops, LoopType loopType){
			this.loops = loops;
			return this;
		}
	}

	public static class HOTween
	{
		class Runner : MonoBehaviour {}

		/// <summary>
		/// Tweens the target's property of that name from where it is, frame by frame, on an object of its own,
		/// for duration seconds a loop.
		/// </summary>
		public static void To (object target, float duration, TweenParms parms){
			PropertyInfo property = target.GetType().GetProperty(parms.property);
			Vector3 from = (Vector3)property.GetValue(target);
			Vector3 by = parms.relative ? parms.value : parms.value - from;
			GameObject host = new GameObject("HOTween");
			host.AddComponent<Runner>().StartCoroutine(tween(target, property, from, by, duration, parms.loops, host));
		}
		static IEnumerator tween (object target, PropertyInfo property, Vector3 from, Vector3 by, float duration, int loops, GameObject host){
			float end = duration * loops;
			for (float t = 0; t < end; ) {
				yield return null;
				t = System.Math.Min(t + Time.deltaTime, end);
				// Loops 0, 2, ... play out, loops 1, 3, ... play back.
				float u = 1 - System.Math.Abs(1 - t / duration % 2);
				property.SetValue(target, from + by * inOutBounce(u));
			}
			Object.Destroy(host, 0);
		}
		static float inOutBounce (float t){
			if (t <= 0 || t >= 1) return t;
			return t < 0.5f ? (1 - bounceOut(1 - 2 * t)) / 2 : (1 + bounceOut(2 * t - 1)) / 2;
		}
		static float bounceOut (float t){
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		}
	}
}
