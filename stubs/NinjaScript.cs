// Stand-in for the platform's script host: the base of indicators and strategies, their states,
// settings, series, plots and bars. The host calls OnStateChange with State.SetDefaults, sets the
// parameters, calls it with State.DataLoaded, then brings each script up to every bar in turn.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, DataLoaded }

	public enum Calculate { OnBarClose, OnPriceChange }

	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }

	public enum EntryHandling { AllEntries }

	public enum OrderFillResolution { Standard }

	public enum StartBehavior { WaitUntilFlat }

	public enum RealtimeErrorHandling { StopCancelClose }

	public enum StopTargetHandling { PerEntryExecution }

	public enum CalculationMode { Ticks }

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute { }

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
	}

	/// <summary>
	/// A value a bar, indexed by bars ago from the bar the host is on. Reading a script's series
	/// first brings that script up to that bar.
	/// </summary>
	public class Series<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly Bars bars;
		private readonly Dictionary<int, T> values = new Dictionary<int, T>();

		public Series(NinjaScriptBase owner) { this.owner = owner; }

		public Series(Bars bars) { this.bars = bars; }

		public T this[int barsAgo]
		{
			get
			{
				if (owner != null) owner.Update();
				return GetValueAt(BarIndex(barsAgo));
			}
			set { values[BarIndex(barsAgo)] = value; }
		}

		public T GetValueAt(int barIndex) { T value; return values.TryGetValue(barIndex, out value) ? value : default(T); }

		public bool IsValidDataPointAt(int barIndex) { return values.ContainsKey(barIndex); }

		internal void Set(int barIndex, T value) { values[barIndex] = value; }

		private int BarIndex(int barsAgo) { return (bars ?? owner.Bars).CurrentBar - barsAgo; }
	}

	public abstract class NinjaScriptBase
	{
		private readonly List<NinjaScriptBase> indicators = new List<NinjaScriptBase>();
		private ISeries<double> input;

		public string Description, Name;
		public Calculate Calculate;
		public bool IsOverlay, DisplayInDataBox, DrawOnPricePanel, DrawHorizontalGridLines, DrawVerticalGridLines, PaintPriceMarkers, IsSuspendedWhileInactive;
		public Gui.Chart.ScaleJustification ScaleJustification;
		public MaximumBarsLookBack MaximumBarsLookBack;
		public Bars Bars;
		public readonly List<Plot> Plots = new List<Plot>();
		public readonly List<Series<double>> Values = new List<Series<double>>();
		public readonly List<Series<Brush>> PlotBrushes = new List<Series<Brush>>();
		public readonly List<Gui.Line> Lines = new List<Gui.Line>();
		public readonly DrawingToolCollection DrawObjects = new DrawingToolCollection();

		public State State { get; private set; }
		public int CurrentBar { get; private set; } = -1;
		public Series<double> Value { get { return Values[0]; } }
		public ISeries<double> Input { get { return input ?? Close; } set { input = value; } }
		public ISeries<DateTime> Time { get { return Bars.Time; } }
		public ISeries<double> Open { get { return Bars.Open; } }
		public ISeries<double> High { get { return Bars.High; } }
		public ISeries<double> Low { get { return Bars.Low; } }
		public ISeries<double> Close { get { return Bars.Close; } }
		public Instrument Instrument { get { return Bars.Instrument; } }
		public double TickSize { get { return Instrument.MasterInstrument.TickSize; } }

		protected abstract void OnStateChange();

		protected abstract void OnBarUpdate();

		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		/// <summary>Brings the script, then the indicators it made, up to the bar the host is on.</summary>
		public void Update()
		{
			if (CurrentBar >= Bars.CurrentBar) return;
			CurrentBar = Bars.CurrentBar;
			ProcessBar();
			foreach (NinjaScriptBase indicator in indicators)
				indicator.Update();
		}

		internal virtual void ProcessBar() { OnBarUpdate(); }

		/// <summary>What the factories do: defaults, parameters and input, then DataLoaded; the indicator is updated with this script.</summary>
		protected T CreateIndicator<T>(T indicator, ISeries<double> input, Action<T> setParameters) where T : NinjaScriptBase
		{
			indicator.SetState(State.SetDefaults);
			setParameters(indicator);
			indicator.Input = input;
			indicator.Bars = Bars;
			indicator.SetState(State.DataLoaded);
			indicators.Add(indicator);
			return indicator;
		}

		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Plots.Add(new Plot(stroke, plotStyle, name));
			Values.Add(new Series<double>(this));
			PlotBrushes.Add(new Series<Brush>(this));
		}

		public void AddPlot(Brush brush, string name) { AddPlot(new Stroke(brush, 1), PlotStyle.Line, name); }

		public void AddLine(Brush brush, double value, string name) { Lines.Add(new Gui.Line(brush, value, name)); }

		public void RemoveDrawObject(string tag) { DrawObjects.Remove(tag); }

		public void Print(object value) { Console.WriteLine(value); }

		public int ToDay(DateTime time) { return time.Year * 10000 + time.Month * 100 + time.Day; }

		public int ToTime(DateTime time) { return time.Hour * 10000 + time.Minute * 100 + time.Second; }
	}
}

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>An indicator reads as the series of its first plot.</summary>
	public abstract partial class Indicator : NinjaScriptBase, ISeries<double>
	{
		public double this[int barsAgo] { get { return Value[barsAgo]; } }
	}
}
