// Stand-in for Unity's GUI, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Immediate-mode GUI: each call is kept as a line of the frame, and a button or slider
	/// takes the frame's click when its rect holds it.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.Draw("DrawTexture", position, image ? image.name : "", null);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Host.Draw("Box", position, text, style);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Draw("Label", position, text, style);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image ? image.name : "", style);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Draw("Button", position, text, style);
			return Host.TakeClick(position);
		}

		/// <summary>
		/// The value under the click when the click is in the rect, else the value given.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Host.TakeClick(position))
				value = leftValue + (Host.click.Value.x - position.x) / position.width * (rightValue - leftValue);
			Host.Draw("Slider", position, value.ToString(System.Globalization.CultureInfo.InvariantCulture), null);
			return value;
		}
	}
}
