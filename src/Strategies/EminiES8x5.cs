/*
 * Intraday breakout strategy with a daily profit and loss guard. At each session's first bar it
 * records cumulative realized profit and plots realized-since-open plus open profit through
 * EminiES8x5Plot. It stops new entries once session profit reaches DPTarg or falls to DSTarg.
 * While in a position it draws guide lines around the previous bar. It enters on a TickOffset-tick
 * break of the previous bar's high or low, after a bar that closed in that direction, within the
 * STime–ETime window and a fixed date range.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.NinjaScript;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Strategies
{ public class EminiES8x5 : Strategy
	{ private int BarLimited; private double sod; private bool OkToTrade; private Indicators.EminiES8x5Plot plot;
	
		public EminiES8x5()
		{ VendorLicense("ExampleVendor", "EminiES8x5", "www.vendor.example", "sales@vendor.example");
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description								= @"Enter the description for your new custom Strategy here.";
				Name									= "EminiES8x5";
				OkToTrade								= true;
				Calculate								= Calculate.OnBarClose;
				EntriesPerDirection						= 1;
				EntryHandling							= EntryHandling.AllEntries;
				IsExitOnSessionCloseStrategy			= true;
				ExitOnSessionCloseSeconds				= 30;
				IsFillLimitOnTouch						= false;
				MaximumBarsLookBack						= MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution						= OrderFillResolution.Standard;
				Slippage								= 0;
				StartBehavior							= StartBehavior.WaitUntilFlat;
				TimeInForce								= TimeInForce.Gtc;
				TraceOrders								= true;	
				RealtimeErrorHandling					= RealtimeErrorHandling.StopCancelClose;
				StopTargetHandling						= StopTargetHandling.PerEntryExecution;
				BarsRequiredToTrade						= 0;
				// Disable this property for performance gains in Strategy Analyzer optimizations
				// See the Help Guide for additional information
				IsInstantiatedOnEachOptimizationIteration = false;
				AddPlot(Brushes.Green, "ProfitTarget");
				AddPlot(Brushes.Red, "StopLoss");
				// STime and ETime use the HHMMSS form that ToTime returns, so 93000 to 160000
				// admits bars stamped from 9:30:00 up to but not including 16:00:00.
				BarLimited = 1; DPTarg = 40; DSTarg = -40; PTarg = 50; STarg = 300; STime = 93000; ETime = 160000; TickOffset = 4; Cnt = 1;
				}
			else if (State == State.DataLoaded)
			{				
				plot = EminiES8x5Plot(1); 
				AddChartIndicator(plot);

				double pointval = Instrument.MasterInstrument.PointValue;
				SetStopLoss(CalculationMode.Ticks, STarg/pointval/TickSize);
				// With point value 50 and tick size 0.25, STarg 300 becomes 24 ticks and PTarg 50
				// becomes 4 ticks.
				SetProfitTarget(CalculationMode.Ticks, PTarg/pointval/TickSize);
			}
		}

		protected override void OnBarUpdate()
		{
		if(BarsInProgress != 0)
			return;
		// High[1], Close[1] and Open[1] are read below, so bar 0 is skipped.
		if(CurrentBars[0] < 1)
			return;
			
		double cp = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit;
		double ur = Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency, Close[0]);

		if(Bars.IsFirstBarOfSession) {
		sod = cp; OkToTrade = true; }
		
		// Example: sod 1200 and cp 1245 give val 45, which meets DPTarg 40 and blocks entries
		// until the next session; open profit counts only in the plot, not in this check.
		double val = cp - sod;
		plot.Value[0] = val + ur;
		      Print(Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency, Close[0]));

		if(val >= DPTarg || val <= DSTarg) {
		OkToTrade = false;}
		
		if(val >= DPTarg) {
		NinjaTrader.Gui.Tools.SimpleFont myFont = new NinjaTrader.Gui.Tools.SimpleFont("Courier New", 12) { Size = 30, Bold = true };
		// A fixed tag means each bar replaces the same text object instead of adding another; the
		// text sits one bar back, 80 ticks above that bar's high.
		Draw.Text(this, "myTag", false, "Daily Profit Reached!", 1, High[1] + 80*TickSize, 5, Brushes.Green, myFont,
		TextAlignment.Center, Brushes.Black, null, 1); }
		
		if(val <= DSTarg) {
		NinjaTrader.Gui.Tools.SimpleFont myFont = new NinjaTrader.Gui.Tools.SimpleFont("Courier New", 12) { Size = 30, Bold = true };
		Draw.Text(this, "myTag2", false, "Daily Loss Reached!", 1, High[1] + 80*TickSize, 5, Brushes.Red, myFont,
		TextAlignment.Center, Brushes.Black, null, 1); }
		
		// Line tags carry the bar number, so deleting the previous bar's pair leaves only the
		// lines drawn on this bar.
		if (DrawObjects["stoploss" + (CurrentBar-1)] != null) {
		RemoveDrawObject("stoploss" + (CurrentBar-1));}

		if (DrawObjects["profittarget" + (CurrentBar-1)] != null) {
		RemoveDrawObject("profittarget" + (CurrentBar-1));}

		if(Position.MarketPosition == MarketPosition.Short) {
		
		// Each line runs from one bar ago to four bars ahead, at the previous high plus, or the
		// previous low minus, TickOffset ticks; for a short the upper line is tagged stoploss, and
		// for a long the lower one is.
		Draw.Line(this, "stoploss" + CurrentBar, false, 1, High[1] + TickOffset*TickSize, -4, High[1] + TickOffset*TickSize, Brushes.Green, DashStyleHelper.Solid, 4, DrawOnPricePanel);
		Draw.Line(this, "profittarget" + CurrentBar, false, 1, Low[1] - TickOffset*TickSize, -4, Low[1] - TickOffset*TickSize, Brushes.Red, DashStyleHelper.Solid, 4, DrawOnPricePanel); 
		}
		
		else if(Position.MarketPosition == MarketPosition.Long) {
		
		Draw.Line(this, "profittarget" + (CurrentBar), false, 1, High[1] + TickOffset*TickSize, -4, High[1] + TickOffset*TickSize, Brushes.Green, DashStyleHelper.Solid, 4, DrawOnPricePanel); 
		Draw.Line(this, "stoploss" + (CurrentBar), false, 1, Low[1] - TickOffset*TickSize, -4, Low[1] - TickOffset*TickSize, Brushes.Red, DashStyleHelper.Solid, 4, DrawOnPricePanel); 
		}
		
		if(OkToTrade && CurrentBars[0] != BarLimited && ToDay(Time[0]) > 20201231 && ToDay(Time[0]) < 20320604 && ToTime(Time[0]) >= STime 
		&& ToTime(Time[0]) < ETime && High[0] > High[1] + TickOffset*TickSize && Close[1] > Open[1])
		{ 	
		// Recording the entry bar makes the short check below fail on the same bar, so at most one
		// entry is sent per bar.
		BarLimited = CurrentBars[0];
		EnterLong(Cnt);
		}
		
		if(OkToTrade && CurrentBars[0] != BarLimited && ToDay(Time[0]) > 20201231 && ToDay(Time[0]) < 20320604 && ToTime(Time[0]) >= STime 
		&& ToTime(Time[0]) < ETime && Low[0] < Low[1] - TickOffset*TickSize && Close[1] < Open[1])
		{ 	
		BarLimited = CurrentBars[0];
		EnterShort(Cnt);
		}
		}
		
		#region Properties
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ProfitTarget
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> StopLoss
		{
			get { return Values[1]; }
		}

		[NinjaScriptProperty]
		[Display(Name="DPTarg", Order=1, GroupName="Parameters")]
		public double DPTarg
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="DSTarg", Order=2, GroupName="Parameters")]
		public double DSTarg
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="PTarg", Order=3, GroupName="Parameters")]
		public double PTarg
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="STarg", Order=4, GroupName="Parameters")]
		public double STarg
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="STime", Order=5, GroupName="Parameters")]
		public double STime
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="ETime", Order=6, GroupName="Parameters")]
		public double ETime
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Cnt", Order=7, GroupName="Parameters")]
		public int Cnt
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Tsz", Order=8, GroupName="Parameters")]
		public double TickOffset
		{ get; set; }
		#endregion
	}
}
