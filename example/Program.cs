// The start: does the host's part for one script over a bars file.
// Usage: SCRIPT BARS.csv [Name=Value ...]
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;

/// <summary>
/// Main exits with 1 when the script's constructor throws or a parameter fails its Range check, and
/// with 0 after printing one line per bar.
/// </summary>
static class Program
{
	static int Main(string[] args)
	{
		CultureInfo invariant = CultureInfo.InvariantCulture;
		// First throws if no type derived from NinjaScriptBase has this exact name, so an unknown
		// script name ends the run with an exception rather than a message.
		Type type = typeof(NinjaScriptBase).Assembly.GetTypes().First(t => t.Name == args[0] && typeof(NinjaScriptBase).IsAssignableFrom(t));
		NinjaScriptBase script;
		try
		{
			// Activator wraps constructor exceptions in TargetInvocationException, so a
			// constructor's refusal, such as a licence check, is reported by its own message.
			script = (NinjaScriptBase)Activator.CreateInstance(type);
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine(e.InnerException.Message);
			return 1;
		}
		// Defaults are set before the parameters are applied, so values given on the command line
		// override them.
		script.SetState(State.SetDefaults);
		foreach (string parameter in args.Skip(2))
		{
			// The limit of 2 splits at the first '=' only, so a value may itself contain '='.
			string[] nameValue = parameter.Split('=', 2);
			PropertyInfo property = type.GetProperty(nameValue[0]);
			object value = Convert.ChangeType(nameValue[1], property.PropertyType, invariant);
			RangeAttribute range = property.GetCustomAttribute<RangeAttribute>();
			if (range != null && !range.IsValid(value))
			{
				Console.WriteLine(parameter + " refused: " + range.FormatErrorMessage(nameValue[0]));
				return 1;
			}
			property.SetValue(script, value);
		}
		// Skip(1) drops the file's header row; Parse reads every remaining row as a bar.
		Bars bars = Bars.Parse(File.ReadLines(args[1]).Skip(1));
		script.Bars = bars;
		script.SetState(State.DataLoaded);
		// Each script reads its series relative to bars.CurrentBar, so it has to advance before
		// Update.
		for (bars.CurrentBar = 0; bars.CurrentBar < bars.Count; bars.CurrentBar++)
		{
			script.Update();
			string line = bars.Time.GetValueAt(bars.CurrentBar).ToString("yyyy-MM-dd HH:mm:ss", invariant);
			// A plot is printed only where the script set a value on this bar, so an empty bar
			// prints only its time.
			for (int plot = 0; plot < script.Plots.Count; plot++)
				if (script.Values[plot].IsValidDataPointAt(bars.CurrentBar))
					line += " " + script.Plots[plot].Name + "=" + script.Values[plot].GetValueAt(bars.CurrentBar).ToString(invariant);
			Console.WriteLine(line);
		}
		return 0;
	}
}
