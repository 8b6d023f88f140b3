// Stand-in for the platform's trading types: the instrument (the E-mini S&P 500), the position and
// the performance of closed trades.
namespace NinjaTrader.Cbi
{
	public enum MarketPosition { Flat, Long, Short }

	public enum PerformanceUnit { Currency }

	public enum TimeInForce { Gtc }

	public class MasterInstrument
	{
		public double TickSize = 0.25, PointValue = 50;
	}

	public class Instrument
	{
		public readonly MasterInstrument MasterInstrument = new MasterInstrument();
	}

	public class Position
	{
		private readonly Instrument instrument;
		public MarketPosition MarketPosition;
		public int Quantity;
		public double AveragePrice;

		public Position(Instrument instrument) { this.instrument = instrument; }

		/// <summary>What closing the whole position at price would earn, in currency.</summary>
		public double GetUnrealizedProfitLoss(PerformanceUnit unit, double price)
		{
			if (MarketPosition == MarketPosition.Flat) return 0;
			return (price - AveragePrice) * (MarketPosition == MarketPosition.Long ? 1 : -1) * Quantity * instrument.MasterInstrument.PointValue;
		}
	}

	public class TradesPerformanceValues
	{
		public double CumProfit;
	}

	public class TradesPerformance
	{
		public readonly TradesPerformanceValues Currency = new TradesPerformanceValues();
	}

	public class TradeCollection
	{
		public readonly TradesPerformance TradesPerformance = new TradesPerformance();
	}

	public class SystemPerformance
	{
		public readonly TradeCollection AllTrades = new TradeCollection();
	}
}
