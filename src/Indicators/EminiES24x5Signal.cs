/*
 * Builds two plots from a running daily range. The first plot is the absolute change of the
 * current day's low over LookbackBars bars. The second is the current day's high-low range,
 * widened to include the prior day's close. OnBarUpdate keeps today's and yesterday's high, low
 * and close in two-slot arrays and copies today's running low into lowD on every bar. It then
 * reads the Momentum indicator that DataLoaded builds on lowD. Both plots stay unset until
 * LookbackBars bars have loaded.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class EminiES24x5Signal : Indicator
	{ private Momentum mom; private double[] high = new double [2]; private double[] low = new double [2]; private double[] close = new double [2];
		private Series<double> lowD;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "EminiES24x5Signal";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= false;
				LookbackBars								= 20475;
				AddPlot(Brushes.Green, "Var2");
				AddPlot(Brushes.Red, "Var3");
			}
			else if (State == State.DataLoaded)
			{
				lowD = new Series<double>(this);
				mom		= Momentum(lowD, LookbackBars);
			}
		}

		protected override void OnBarUpdate()
		{
			// CurrentBar == 0 short-circuits, so Time[1] is never read on the first bar; on a new
			// calendar date, today's values roll into slot 1 and restart from this bar.
			if (CurrentBar == 0 || Time[0].Date != Time[1].Date)
			{
				high[1] = high[0];
				low[1] = low[0];
				close[1] = close[0];
				high[0] = High[0];
				low[0] = Low[0];
				close[0] = Close[0];
			}
			else
			{
				if (High[0] > high[0]) high[0] = High[0];
				if (Low[0] < low[0]) low[0] = Low[0];
				close[0] = Close[0];
			}

			// This is written before the lookback check so lowD already has the history that
			// Momentum needs once LookbackBars is reached.
			lowD[0] = low[0];
			if (CurrentBar < LookbackBars) return;

			double Var1 = mom[0];
			double abs1 = Math.Abs(Var1);
			// Example: prior close 110, high 105 and low 98 give 110 - 98 = 12; with a prior close
			// of 100 the range is 105 - 98 = 7.
			double Plus = Math.Max(close[1], high[0]);
			double Minus = Math.Min(close[1], low[0]);
			double dif1 = Plus - Minus;
			Var2[0] = abs1;
			Var3[0] = dif1;
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="N1", Order=1, GroupName="Parameters")]
		public int LookbackBars
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Var2
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Var3
		{
			get { return Values[1]; }
		}
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy
	{
		public Indicators.EminiES24x5Signal EminiES24x5Signal(int lookbackBars)
		{
			return CreateIndicator(new Indicators.EminiES24x5Signal(), Input, indicator => indicator.LookbackBars = lookbackBars);
		}
	}
}

#endregion
