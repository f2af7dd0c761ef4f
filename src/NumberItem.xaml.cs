/*
 * A list row showing a number and its spelled-out words in two labels, filled by the two-string
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Number2Letters
{
	/// <summary>
	/// Interaction logic for NumberItem.xaml
	/// </summary>

	public partial class NumberItem : UserControl
	{
		public NumberItem()
		{
			InitializeComponent();
		}
		public NumberItem(string number, string letters)
			: this()
		{
			lblNumber.Content = number;
			lblLetters.Content = letters;
		}
	}
}
