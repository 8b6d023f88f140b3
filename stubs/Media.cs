// Stand-in for the WPF types that the platform's charts take: a brush is a named colour.
namespace System.Windows.Media
{
	public class Brush
	{
		public readonly string Name;
		public Brush(string name) { Name = name; }
		public override string ToString() { return Name; }
	}

	public static class Brushes
	{
		public static readonly Brush Black = new Brush("Black"), Blue = new Brush("Blue"), DarkCyan = new Brush("DarkCyan"),
			Green = new Brush("Green"), Red = new Brush("Red"), SlateBlue = new Brush("SlateBlue");
	}
}

namespace System.Windows
{
	public enum TextAlignment { Center }
}
