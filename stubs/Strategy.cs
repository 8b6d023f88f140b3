// Stand-in for the platform's strategy base: orders fill at the bar's close, stop loss and profit
// target exit on a later bar that reaches them, closed trades add to the performance. Settings that
// only tune the platform are kept as values.
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.Strategies
{
	public abstract partial class Strategy : NinjaScriptBase
	{
		private Position position;
		private double stopLossTicks, profitTargetTicks;
		private int entries;

		public int EntriesPerDirection, ExitOnSessionCloseSeconds, BarsRequiredToTrade;
		public EntryHandling EntryHandling;
		public bool IsExitOnSessionCloseStrategy, IsFillLimitOnTouch, TraceOrders, IsInstantiatedOnEachOptimizationIteration;
		public OrderFillResolution OrderFillResolution;
		public double Slippage;
		public StartBehavior StartBehavior;
		public TimeInForce TimeInForce;
		public RealtimeErrorHandling RealtimeErrorHandling;
		public StopTargetHandling StopTargetHandling;
		public readonly SystemPerformance SystemPerformance = new SystemPerformance();
		public readonly List<Indicator> ChartIndicators = new List<Indicator>();

		public Position Position { get { return position ?? (position = new Position(Instrument)); } }
		public int BarsInProgress { get { return 0; } }
		public int[] CurrentBars { get { return new[] { CurrentBar }; } }

		/// <summary>Stand-in for the vendor's licence server: it always refuses, and calls no address.</summary>
		protected void VendorLicense(string vendor, string product, string website, string email)
		{
			throw new UnauthorizedAccessException(vendor + " refused the licence for " + product + ": no licence is held on this machine.");
		}

		public void AddChartIndicator(Indicator indicator) { ChartIndicators.Add(indicator); }

		public void SetStopLoss(CalculationMode mode, double value) { stopLossTicks = value; }

		public void SetProfitTarget(CalculationMode mode, double value) { profitTargetTicks = value; }

		public void EnterLong(int quantity) { Enter(MarketPosition.Long, quantity); }

		public void EnterShort(int quantity) { Enter(MarketPosition.Short, quantity); }

		public void ExitLong(int quantity)
		{
			if (Position.MarketPosition == MarketPosition.Long) Exit(quantity, Close[0]);
		}

		internal override void ProcessBar()
		{
			if (Position.MarketPosition != MarketPosition.Flat)
			{
				int side = Position.MarketPosition == MarketPosition.Long ? 1 : -1;
				double stop = Position.AveragePrice - side * stopLossTicks * TickSize;
				double target = Position.AveragePrice + side * profitTargetTicks * TickSize;
				if (stopLossTicks > 0 && Reached(stop, -side)) Exit(Position.Quantity, stop);
				else if (profitTargetTicks > 0 && Reached(target, side)) Exit(Position.Quantity, target);
			}
			base.ProcessBar();
		}

		/// <summary>Whether this bar's high (side 1) or low (side -1) reaches price.</summary>
		private bool Reached(double price, int side) { return side > 0 ? High[0] >= price : Low[0] <= price; }

		/// <summary>An entry against the position reverses it; one in its direction adds up to EntriesPerDirection.</summary>
		private void Enter(MarketPosition side, int quantity)
		{
			if (Position.MarketPosition == side && entries >= EntriesPerDirection) return;
			if (Position.MarketPosition != side)
			{
				if (Position.MarketPosition != MarketPosition.Flat) Exit(Position.Quantity, Close[0]);
				entries = 0;
			}
			double cost = Position.AveragePrice * Position.Quantity + Close[0] * quantity;
			Position.MarketPosition = side;
			Position.Quantity += quantity;
			Position.AveragePrice = cost / Position.Quantity;
			entries++;
		}

		private void Exit(int quantity, double price)
		{
			quantity = Math.Min(quantity, Position.Quantity);
			SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit += Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency, price) * quantity / Position.Quantity;
			Position.Quantity -= quantity;
			if (Position.Quantity == 0) Position.MarketPosition = MarketPosition.Flat;
		}
	}
}
