// Stand-in for the platform's chart types: plots, lines, strokes and fonts, kept as values.
using System.Windows.Media;

namespace NinjaTrader.Gui
{
	public enum PlotStyle { Bar, Line }

	/// <summary>
	/// This stub offers only Solid, unlike NinjaTrader's DashStyleHelper, which also has dashed and
	/// dotted styles.
	/// </summary>
	public enum DashStyleHelper { Solid }

	public class Stroke
	{
		public Brush Brush;
		public int Width;
		public Stroke(Brush brush, int width) { Brush = brush; Width = width; }
	}

	public class Plot
	{
		public string Name;
		public Brush Brush;
		public int Width;
		public PlotStyle PlotStyle;
		public Plot(Stroke stroke, PlotStyle plotStyle, string name) { Brush = stroke.Brush; Width = stroke.Width; PlotStyle = plotStyle; Name = name; }
	}

	/// <summary>A plot drawn at one fixed value.</summary>
	public class Line : Plot
	{
		public double Value;
		public Line(Brush brush, double value, string name) : base(new Stroke(brush, 1), PlotStyle.Line, name) { Value = value; }
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right }
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public string Family;
		public double Size;
		public bool Bold;
		public SimpleFont(string family, double size) { Family = family; Size = size; }
	}
}
