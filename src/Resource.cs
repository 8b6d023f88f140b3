namespace NinjaTrader.Custom
{
	/// <summary>
	/// The display texts that the scripts name, one entry each. An enum member's entry is named type +
	/// member, as ResourceEnumConverter looks it up.
	/// </summary>
	public static class Resource
	{
		public static string NinjaScriptIndicatorDescriptionMomentum { get { return "The Momentum indicator measures the amount that a security's price has changed over a given time span."; } }
		public static string NinjaScriptIndicatorNameMomentum { get { return "Momentum"; } }
		public static string NinjaScriptIndicatorZeroLine { get { return "Zero line"; } }
		public static string NinjaScriptParameters { get { return "Parameters"; } }
		public static string Period { get { return "Period"; } }
		public static string TextPositionBottomLeft { get { return "Bottom left"; } }
		public static string TextPositionBottomRight { get { return "Bottom right"; } }
		public static string TextPositionCenter { get { return "Center"; } }
		public static string TextPositionTopLeft { get { return "Top left"; } }
		public static string TextPositionTopRight { get { return "Top right"; } }
	}
}
