/*
 * Checks that FormatCultureInfo, given to string.Format as the provider, spells a number in words
 * for L and leaves other specifiers to the culture's usual number formatting.
 */
using Microsoft.International;
using Xunit;

namespace Number2Letters.Tests
{
	/// <summary>
	/// The L format as Window1 calls it, and the usual formats beside it.
	/// </summary>
	public class FormatCultureInfoTests
	{
		/// <summary>
		/// Rows cover negatives and regional forms, such as 71 under fr-BE.
		/// </summary>
		[Theory]
		[InlineData("es-ES", 21, "veintiuno")]
		[InlineData("it-IT", 81, "ottantuno")]
		[InlineData("en-US", -71, "minus seventy-one")]
		[InlineData("de-DE", 91, "einundneunzig")]
		[InlineData("fr-FR", 80, "quatre-vingts")]
		[InlineData("fr-BE", 71, "septante et un")]
		[InlineData("fr-CH", 91, "nonante et un")]
		[InlineData("ru-RU", -21, "минус двадцать один")]
		public void LWritesTheNumberInWordsOfTheCulture(string culture, int number, string words)
		{
			Assert.Equal(words, string.Format(new FormatCultureInfo(culture), "{0:L}", number));
		}

		[Fact]
		public void OtherFormatsFormatTheNumberUnderTheCulture()
		{
			// N0 under de-DE groups digits with periods, without decimals.
			Assert.Equal("1.234.567", string.Format(new FormatCultureInfo("de-DE"), "{0:N0}", 1234567));
		}
	}
}
