/*
 * Runs each script through a host sequence like the example's: parse the rows, set defaults, apply
 * parameters, attach bars, raise DataLoaded, then update on every bar, optionally writing a value
 * first as an owning strategy would. The facts then read series at fixed bar indexes and check
 * plot brushes, the constructors' licence refusal and the enum converter's display texts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Strategies;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// These rows have no header because Run passes them straight to Parse, which treats every row
	/// as a bar.
	/// </summary>
	static readonly string[] TwoDays =
	{
		"2024-03-04 09:30,100,101,99,100.5", "2024-03-04 10:00,100.5,102,100,101", "2024-03-04 10:30,101,101.5,98.5,100",
		"2024-03-05 09:30,102,103,101.5,102.5", "2024-03-05 10:00,102.5,104,101,103.5", "2024-03-05 10:30,103.5,104.5,97.5,98",
	};

	/// <summary>Does the host's part: defaults, parameters, DataLoaded, then each bar, with beforeBar run first as an owner would.</summary>
	static void Run(NinjaScriptBase script, Action setParameters, string[] rows, Action<int> beforeBar = null)
	{
		Bars bars = Bars.Parse(rows);
		script.SetState(State.SetDefaults);
		setParameters();
		script.Bars = bars;
		script.SetState(State.DataLoaded);
		for (bars.CurrentBar = 0; bars.CurrentBar < bars.Count; bars.CurrentBar++)
		{
			// beforeBar runs before Update, so a value written here is already in place when the
			// script's OnBarUpdate runs for this bar.
			beforeBar?.Invoke(bars.CurrentBar);
			script.Update();
		}
	}

	[Fact]
	public void MomentumMeasuresBackPeriodBarsOrToTheFirst()
	{
		Momentum momentum = new Momentum();
		// The expected values follow from the closes 100.5, 101, 100 and 102.5: bar 2 is 100 −
		// 100.5 = −0.5 and bar 3 is 102.5 − 101 = 1.5.
		Run(momentum, () => momentum.Period = 2, TwoDays[..4]);
		Assert.Equal(new[] { 0, 0.5, -0.5, 1.5 }, new[] { 0, 1, 2, 3 }.Select(bar => momentum.Value.GetValueAt(bar)));
	}

	[Fact]
	public void SignalPlotsMomentumOfTheDailyLowAndTheRangeFromThePriorClose()
	{
		EminiES24x5Signal signal = new EminiES24x5Signal();
		Run(signal, () => signal.LookbackBars = 2, TwoDays);
		Assert.False(signal.Var2.IsValidDataPointAt(1) || signal.Var3.IsValidDataPointAt(1));
		// The second day opens above the prior close 100, so its range reaches down to that close.
		Assert.Equal(2.5, signal.Var2.GetValueAt(3));
		// Later in day two, bar 5's high is 104.5 and its low is 97.5, so the expected range grows
		// to 7.
		Assert.Equal(3, signal.Var3.GetValueAt(3));
		Assert.Equal(4, signal.Var2.GetValueAt(5));
		Assert.Equal(7, signal.Var3.GetValueAt(5));
	}

	[Fact]
	public void PlotColoursTheBarByTheValueItsStrategyWrote()
	{
		EminiES8x5Plot plot = new EminiES8x5Plot();
		double[] pnl = { 25, -12.5, 0 };
		Run(plot, () => plot.ID = 1, TwoDays[..3], bar => plot.Value[0] = pnl[bar]);
		// A positive value of 25 gives green and −12.5 gives red. A value of 0 sets no brush at
		// all, so the plot keeps its own blue.
		Assert.Same(Brushes.Green, plot.PlotBrushes[0].GetValueAt(0));
		Assert.Same(Brushes.Red, plot.PlotBrushes[0].GetValueAt(1));
		Assert.False(plot.PlotBrushes[0].IsValidDataPointAt(2));
		Assert.Same(Brushes.Blue, plot.Plots[0].Brush);
	}

	[Fact]
	public void StrategiesStopAtTheirLicenceCheck()
	{
		Assert.Contains("EminiES24x5", Assert.Throws<UnauthorizedAccessException>(() => new EminiES24x5()).Message);
		Assert.Contains("EminiES8x5", Assert.Throws<UnauthorizedAccessException>(() => new EminiES8x5()).Message);
	}

	[Fact]
	public void TextPositionShowsAndReadsItsResourceNames()
	{
		TypeConverter converter = TypeDescriptor.GetConverter(typeof(TextPosition));
		Assert.Equal("Bottom left", converter.ConvertToString(TextPosition.BottomLeft));
		Assert.Equal(TextPosition.TopRight, converter.ConvertFromString("Top right"));
		// Text that matches no Resource entry falls through to the base EnumConverter, and its
		// failure to parse surfaces as a FormatException.
		Assert.Throws<FormatException>(() => converter.ConvertFromString("Middle"));
	}
}
