// Stand-in for the game engine's UI module (UnityEngine.UI: Graphic, Image, Text). Plain
// stand-ins: they hold their values; a cross-fade is worked out from the time that has passed.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public bool raycastTarget = true;
		float fromAlpha = 1f, toAlpha = 1f, fadeStart, fadeTime;
		bool fadeUnscaled;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			fromAlpha = canvasAlpha;
			toAlpha = alpha;
			fadeUnscaled = ignoreTimeScale;
			fadeStart = ignoreTimeScale ? Time.unscaledTime : Time.time;
			fadeTime = duration;
		}

		/// <summary>The alpha the cross-fade has reached by now.</summary>
		public float canvasAlpha {
			get {
				if (fadeTime <= 0f)
					return toAlpha;
				float t = ((fadeUnscaled ? Time.unscaledTime : Time.time) - fadeStart) / fadeTime;
				return fromAlpha + (toAlpha - fromAlpha) * Mathf.Clamp01 (t);
			}
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Text : Graphic
	{
		public string text = "";
	}
}
