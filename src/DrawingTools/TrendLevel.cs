/*
 * Declares TrendLevel, a PriceLevel subclass that adds no members of its own.
 */
using NinjaTrader.Data;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class TrendLevel : PriceLevel
	{ public TrendLevel() {} }
}
