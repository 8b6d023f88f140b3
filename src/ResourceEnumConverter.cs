using System;
using System.ComponentModel;
using System.Globalization;

namespace NinjaTrader.Custom
{
	/// <summary>
	/// Shows each member of an enum as its entry in Resource, named type + member, and reads that text
	/// back as the member.
	/// </summary>
	public class ResourceEnumConverter : EnumConverter
	{
		public ResourceEnumConverter(Type type) : base(type) { }

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
				return typeof(Resource).GetProperty(EnumType.Name + Enum.GetName(EnumType, value)).GetValue(null);
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			foreach (object member in Enum.GetValues(EnumType))
				if (Equals(ConvertTo(context, culture, member, typeof(string)), value))
					return member;
			return base.ConvertFrom(context, culture, value);
		}
	}
}
