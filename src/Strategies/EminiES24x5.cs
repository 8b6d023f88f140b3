/*
 * Trades long only. On the last bar of a session, while flat and inside a fixed date window, it
 * buys TradeSize contracts when the signal's momentum plot is at least its range plot. It sells on
 * the bar stamped at Exit. The stop loss and profit target are entered in currency and converted
 * to ticks once data is loaded. Because session-close exit is off, a position entered at the
 * session's end carries into the next session.
 */
using System.ComponentModel.DataAnnotations;
using NinjaTrader.NinjaScript;
using NinjaTrader.Cbi;

namespace NinjaTrader.NinjaScript.Strategies
{ public class EminiES24x5 : Strategy
	{ private Indicators.EminiES24x5Signal ind;
	
		public EminiES24x5()
		{ VendorLicense("ExampleVendor", "EminiES24x5", "www.vendor.example", "sales@vendor.example");
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description				= @"Enter the description for your new custom Strategy here.";
				Name					= "EminiES24x5";
				Calculate				= Calculate.OnBarClose;
				EntriesPerDirection		= 1;
				EntryHandling			= EntryHandling.AllEntries;
				IsExitOnSessionCloseStrategy = false;
				ExitOnSessionCloseSeconds = 30;
				IsFillLimitOnTouch		= false;
				MaximumBarsLookBack		= MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution		= OrderFillResolution.Standard;
				Slippage				= 0;
				StartBehavior			= StartBehavior.WaitUntilFlat;
				TimeInForce				= TimeInForce.Gtc;
				TraceOrders				= false;
				RealtimeErrorHandling	= RealtimeErrorHandling.StopCancelClose;
				StopTargetHandling		= StopTargetHandling.PerEntryExecution;
				BarsRequiredToTrade		= 20;
				MaximumBarsLookBack		= MaximumBarsLookBack.Infinite;
				// Disable this property for performance gains in Strategy Analyzer optimizations
				// See the Help Guide for additional information
				IsInstantiatedOnEachOptimizationIteration	= true;
				TradeSize = 1;
				LookbackBars = 20475;
				Exit = 1614;
				PTarg = 500;
				MMStopSz = 1225;
			}
			else if (State == State.DataLoaded)
			{				
				ind = EminiES24x5Signal(LookbackBars); 
				AddChartIndicator(ind);
				double pointval = Instrument.MasterInstrument.PointValue;
				// Currency to ticks: with point value 50 and tick size 0.25, MMStopSz 1225 gives
				// 1225/50/0.25 = 98 ticks, and PTarg 500 gives 40 ticks.
				SetStopLoss(CalculationMode.Ticks, MMStopSz/pointval/TickSize);
				SetProfitTarget(CalculationMode.Ticks, PTarg/pointval/TickSize);
			}
		}

		protected override void OnBarUpdate()
		{
			// This waits until the signal's plots have values, since they are set only from
			// LookbackBars onward.
			if (CurrentBar < LookbackBars ) return;
			
			bool val = ind.Var2[0] >= ind.Var3[0];
			
			if(Bars.IsLastBarOfSession && Position.MarketPosition == MarketPosition.Flat && ToDay(Time[0]) > 20161210 && ToDay(Time[0]) < 20320604) {
				if(val) EnterLong(TradeSize);
				}
			
			// ToTime returns HHMMSS, so Exit 1614 becomes 161400 and matches only a bar stamped
			// exactly 16:14:00; if no such bar exists, no time exit happens that day.
			if(Position.MarketPosition == MarketPosition.Long && ToTime(Time[0]) == Exit*100) {
				ExitLong(TradeSize);
				}
		}
		
		#region Properties
		[NinjaScriptProperty]
		[Display(Name="TradeSize", Order=0, GroupName="Parameters")]
		public int TradeSize
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="N1", Order=1, GroupName="Parameters")]
		public int LookbackBars
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Exit", Order=2, GroupName="Parameters")]
		public int Exit
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="PTarg", Order=3, GroupName="Parameters")]
		public double PTarg
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="MMStopSz", Order=4, GroupName="Parameters")]
		public double MMStopSz
		{ get; set; }
		#endregion
	}
}
