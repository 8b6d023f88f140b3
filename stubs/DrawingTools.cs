// Stand-in for the platform's drawing tools: a drawn object is kept under its tag in its owner's
// DrawObjects, and the same tag replaces it.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class DrawingTool
	{
		public string Tag;
		public Brush Brush;
	}

	public class Text : DrawingTool
	{
		public string DisplayText;
		public double Y;
	}

	public class Line : DrawingTool
	{
		public double StartY, EndY;
	}

	/// <summary>A horizontal line at one price.</summary>
	public class PriceLevel : DrawingTool { }

	public class DrawingToolCollection : Dictionary<string, DrawingTool>
	{
		/// <summary>The object drawn under tag, or null when there is none.</summary>
		public new DrawingTool this[string tag]
		{
			get { DrawingTool tool; return TryGetValue(tag, out tool) ? tool : null; }
		}
	}

	public static class Draw
	{
		public static Text Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset,
			Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Put(owner, new Text { Tag = tag, Brush = textBrush, DisplayText = text, Y = y });
		}

		public static Line Line(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY,
			Brush brush, DashStyleHelper dashStyle, int width, bool drawOnPricePanel)
		{
			return Put(owner, new Line { Tag = tag, Brush = brush, StartY = startY, EndY = endY });
		}

		private static T Put<T>(NinjaScriptBase owner, T tool) where T : DrawingTool
		{
			owner.DrawObjects.Remove(tool.Tag);
			owner.DrawObjects.Add(tool.Tag, tool);
			return tool;
		}
	}
}
