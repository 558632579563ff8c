// Stand-in for the Unity engine's UI and EventSystems namespaces: plain components that hold the
// state a person would see, with only the members that the game scripts call.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fromAlpha = 1f, toAlpha = 1f;
		int fadeStart, fadeFrames;

		// The alpha of the fade at the current frame.
		public float alpha => fadeFrames == 0 ? toAlpha : fromAlpha + (toAlpha - fromAlpha) * Math.Min (1f, (float)(Time.frameCount - fadeStart) / fadeFrames);

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			fromAlpha = this.alpha;
			toAlpha = alpha;
			fadeStart = Time.frameCount;
			fadeFrames = (int)Math.Round (duration * Engine.FramesPerSecond);
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown (PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}
