/*
 * Shows a bar-style plot whose values are assigned from outside rather than computed here. Each
 * bar is recolored green when its value is above zero and red when below, while a value of exactly
 * zero keeps the blue 20-pixel stroke from AddPlot. With OnPriceChange, the color is re-evaluated
 * as price moves within a bar.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class EminiES8x5Plot : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "EminiES8x5Plot";
				Calculate									= Calculate.OnPriceChange;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= false;
				ID											= 1;
				AddPlot(new Stroke(Brushes.Blue, 20), PlotStyle.Bar, "TotalPnL");
			}
		}
		protected override void OnBarUpdate()
		{

			if (Value[0] > 0)
				{
				  // PlotBrushes overrides the color for this bar only, so earlier bars keep their
				  // own colors.
				  PlotBrushes[0][0] = Brushes.Green;
				  Plots[0].Width = 20;
				}
			
			if (Value[0] < 0)
				{
				  PlotBrushes[0][0] = Brushes.Red;
				  Plots[0].Width = 20;
				}
			
		}
		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="ID", Order=1, GroupName="Parameters")]
		public int ID
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> TotalPnL
		{
			get { return Values[0]; }
		}
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy
	{
		/// <summary>
		/// This factory lets strategies build the indicator on the strategy's Input with ID set.
		/// </summary>
		public Indicators.EminiES8x5Plot EminiES8x5Plot(int id)
		{
			return CreateIndicator(new Indicators.EminiES8x5Plot(), Input, indicator => indicator.ID = id);
		}
	}
}

#endregion
