/*
 * The window spells integers in words for a culture chosen by radio button and lists each as a
 * NumberItem row in lstResults. A manual entry inserts one row at the top, while a random test
 * clears the list and fills it with distinct draws in ascending order. Checking a culture stores
 * its name in _selectedCulture, swaps the flag image and re-spells every row in place. The
 * TextChanged handlers enable a test button only when its inputs parse. App.OnStartup can set the
 * thread cultures from the first command-line argument, and those cultures govern how numbers are
 * parsed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Resources;
using System.Threading;
using Microsoft.International;

namespace Number2Letters
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : System.Windows.Window
	{
		/// <summary>
		/// Culture name taken from the checked radio button's content and passed to
		/// FormatCultureInfo for each "{0:L}" format.
		/// </summary>
		private string _selectedCulture;
		public Window1()
		{
			InitializeComponent();
			rbfrFR.IsChecked = true;
			txtMinValue.Text = "0";
			txtMaxValue.Text = "100";
		}
		private NumberItem GetNumberItem(int value)
		{
			string letters = string.Format(new FormatCultureInfo(_selectedCulture), "{0:L}", value);
			return new NumberItem(value.ToString(), letters);
		}
		private void btManualTest_Click(object sender, RoutedEventArgs e)
		{
			// Only thousands separators are allowed, so a leading minus fails here, and the
			// TextChanged check already keeps the button disabled for such text.
			int num = int.Parse(txtTestTheNumber.Text, NumberStyles.AllowThousands, CultureInfo.CurrentCulture);
			lstResults.Items.Insert(0, GetNumberItem(num));
		}
		private void btRandomTest_Click(object sender, RoutedEventArgs e)
		{
			lstResults.Items.Clear();
			// These parses use the default integer style, so unlike the manual entry they accept a
			// sign. An empty max stands for int.MaxValue.
			int min = int.Parse(txtMinValue.Text);
			int max = int.MaxValue;
			if(string.IsNullOrEmpty(txtMaxValue.Text) == false)
				max = int.Parse(txtMaxValue.Text);
			int count = int.Parse(cboHowMany.Text);
			List<int> randoms = new List<int>();
			Random rd = new Random();
			for(int n = 0; n < count; n++)
			{
				// Next's upper bound is exclusive, so max + 1 makes max reachable; max + 1 would overflow
				// for int.MaxValue, so there the draw scales NextDouble over the range in long arithmetic.
				// Repeated draws are dropped, so fewer than count numbers may be listed.
				int random = max < int.MaxValue ? rd.Next(min, max + 1) : (int)(min + (long)(rd.NextDouble() * ((long)max - min + 1)));
				if(randoms.Contains(random) == false)
					randoms.Add(random);
			}
			// Sorting before adding makes the rows appear in numeric order, for example draws 42,
			// 7, 19 are listed as 7, 19, 42.
			randoms = randoms.OrderBy(i => i).ToList();
			foreach(int random in randoms)
				lstResults.Items.Add(GetNumberItem(random));
		}
		private void RefreshResults()
		{
			int number;
			// Only the letters label is rewritten; the number label keeps the text it was given
			// when the row was created.
			foreach (NumberItem item in lstResults.Items)
			{
				// Numbers are reparsed from the label text under the current culture, as the manual
				// entry was parsed, with a leading minus allowed for negative random results.
				number = int.Parse(item.lblNumber.Content as string, NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture);
				item.lblLetters.Content = string.Format(new FormatCultureInfo(_selectedCulture), "{0:L}", number);
			}
		}

		private void rbX_Checked(object sender, RoutedEventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			// The same content string is both the culture name and the key of its flag image in
			// ImagesDictionary.xaml.
			_selectedCulture = rb.Content as string;
			ResourceDictionary res = new ResourceDictionary();
			res.Source = new Uri("ImagesDictionary.xaml", UriKind.RelativeOrAbsolute);
			// Any exception from the image lookup is swallowed, so RefreshResults still runs.
			try
			{
				imgFlag.Source = res[_selectedCulture] as ImageSource;
			}
			catch
			{
			}
			RefreshResults();
		}

		private void txtTestTheNumber_TextChanged(object sender, TextChangedEventArgs e)
		{
			int number;
			// These are the same styles and culture as in btManualTest_Click, so the button is
			// enabled exactly when that parse would succeed.
			btManualTest.IsEnabled = int.TryParse(txtTestTheNumber.Text, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number);
		}

		private void txtMXValue_TextChanged(object sender, TextChangedEventArgs e)
		{
			bool isEnabled = false;
			try
			{
				int valueMin, valueMax;
				// The single & evaluates both TryParse calls. For example, min 0, max 100 and
				// count 50 enable the button, while min 100 and max 100 do not. An empty max also
				// keeps it disabled.
				if(int.TryParse(txtMinValue.Text, out valueMin) == true &
						int.TryParse(txtMaxValue.Text, out valueMax) == true)
				{
					if(valueMin < valueMax)
					{
						int numberMax;
						if(int.TryParse(cboHowMany.Text, out numberMax) == true)
							isEnabled = numberMax <= 1000;
					}
				}
			}
			catch
			{
			}
			btRandomTest.IsEnabled = isEnabled;
		}

		private void menuRemove_Click(object sender, RoutedEventArgs e)
		{
			// Only the first selected row is removed, even when several are selected.
			if(lstResults.SelectedItems.Count > 0)
				lstResults.Items.Remove(lstResults.SelectedItems[0]);
		}

		private void menuRemoveAll_Click(object sender, RoutedEventArgs e)
		{
			lstResults.Items.Clear();
		}

		private void menuCopy_Click(object sender, RoutedEventArgs e)
		{
			string text = "";
			// Each selected row becomes "number - words" followed by CRLF.
			foreach(NumberItem item in lstResults.SelectedItems)
				text += string.Format("{0} - {1}\r\n", item.lblNumber.Content, item.lblLetters.Content);
			Clipboard.SetText(text, System.Windows.TextDataFormat.UnicodeText);
		}

		private void menuCopyAll_Click(object sender, RoutedEventArgs e)
		{
			string text = "";
			foreach(NumberItem item in lstResults.Items)
				text += string.Format("{0} - {1}\r\n", item.lblNumber.Content, item.lblLetters.Content);
			Clipboard.SetText(text, System.Windows.TextDataFormat.UnicodeText);
		}
	}
	public partial class App : System.Windows.Application
	{
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);
			// GetUpperBound(0) is -1 for an empty argument array, so the startup keeps the default
			// cultures.
			if(e.Args.GetUpperBound(0) < 0)
				return;
			try
			{
				// An unknown culture name throws here and is ignored, which leaves both cultures
				// unchanged.
				CultureInfo ci = new CultureInfo(e.Args[0]);
				//Set Culture property of the thread
				Thread.CurrentThread.CurrentUICulture = ci;
				Thread.CurrentThread.CurrentCulture = ci;
			}
			catch
			{
			}
		}
	}
}
