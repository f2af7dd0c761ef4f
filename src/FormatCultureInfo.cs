using System;
using System.Globalization;
using Humanizer;

namespace Microsoft.International
{
	/// <summary>
	/// A culture whose format provider also writes an int out in words with the format L.
	/// </summary>
	public class FormatCultureInfo : CultureInfo, ICustomFormatter
	{
		/// <summary>
		/// Creates the culture of the given name, such as fr-FR.
		/// </summary>
		public FormatCultureInfo(string name)
			: base(name)
		{
		}
		/// <summary>
		/// Serves this class as the custom formatter, so that string.Format hands every argument to Format.
		/// </summary>
		public override object GetFormat(Type formatType)
		{
			if(formatType == typeof(ICustomFormatter))
				return this;
			return base.GetFormat(formatType);
		}
		/// <summary>
		/// Writes an int out in words in this culture for the format L; any other format is applied as usual.
		/// </summary>
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if(format == "L" && arg is int)
				return ((int)arg).ToWords(this);
			IFormattable formattable = arg as IFormattable;
			if(formattable != null)
				return formattable.ToString(format, this);
			return arg == null ? "" : arg.ToString();
		}
	}
}
