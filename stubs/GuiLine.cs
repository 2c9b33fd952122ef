// Stand-in engine, the host's side: one GUI call of a frame, as the host prints it.
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// One GUI call of a frame: its kind, rect, text or texture name, and style name.
	/// </summary>
	public record GuiLine(string Kind, Rect Rect, string Content, string Style)
	{
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.##}, {2:0.##}, {3:0.##}, {4:0.##}) \"{5}\" {6}", Kind, Rect.x, Rect.y, Rect.width, Rect.height, Content, Style);
		}
	}
}
