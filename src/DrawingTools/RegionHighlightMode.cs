/*
 * Declares two enums for drawing tools: an internal choice between time and price highlighting,
 * and a public set of five text anchor positions.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{ 
 internal enum RegionHighlightMode
  { Time, Price }
	
[TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
  public enum TextPosition
  {
   BottomLeft,
   BottomRight,
   Center,
   TopLeft,
   TopRight
  }
}
