// Stand-in for the platform's bar data: one instrument's bars in time order, read at the bar that the
// host is on. A session is a calendar date of the bar times.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Data
{
	public class Bars
	{
		public readonly Instrument Instrument = new Instrument();
		public readonly Series<DateTime> Time;
		public readonly Series<double> Open, High, Low, Close;
		public int Count;
		/// <summary>The bar the host is on; the scripts read their series from it.</summary>
		public int CurrentBar = -1;

		public Bars()
		{
			Time = new Series<DateTime>(this);
			Open = new Series<double>(this);
			High = new Series<double>(this);
			Low = new Series<double>(this);
			Close = new Series<double>(this);
		}

		public void Add(DateTime time, double open, double high, double low, double close)
		{
			Time.Set(Count, time);
			Open.Set(Count, open);
			High.Set(Count, high);
			Low.Set(Count, low);
			Close.Set(Count++, close);
		}

		/// <summary>Bars from rows of Time,Open,High,Low,Close in invariant culture, such as 2024-03-04 09:30:00,100,101,99,100.5.</summary>
		public static Bars Parse(IEnumerable<string> rows)
		{
			CultureInfo invariant = CultureInfo.InvariantCulture;
			Bars bars = new Bars();
			foreach (string[] fields in rows.Select(row => row.Split(',')))
				bars.Add(DateTime.Parse(fields[0], invariant), double.Parse(fields[1], invariant), double.Parse(fields[2], invariant),
					double.Parse(fields[3], invariant), double.Parse(fields[4], invariant));
			return bars;
		}

		public bool IsFirstBarOfSession { get { return CurrentBar == 0 || Date(CurrentBar - 1) != Date(CurrentBar); } }

		public bool IsLastBarOfSession { get { return CurrentBar == Count - 1 || Date(CurrentBar + 1) != Date(CurrentBar); } }

		private DateTime Date(int barIndex) { return Time.GetValueAt(barIndex).Date; }
	}
}
