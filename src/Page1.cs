/*
 * Stacks the exam's first fields from top to bottom, wrapping into further columns and scrolling
 * when they outgrow the page. Only Wskazanie is multiline, and it is 60 pixels tall.
 */
using System.Windows.Forms;

namespace Lormebex.Przezciemiaczkowe
{
	/// <summary>
	/// The exam's data: the child's age, weight and the indication.
	/// </summary>
	public class Page1 : FlowLayoutPanel
	{
		public TextBox WiekKalendarzowy;
		public TextBox WiekKorygowany;
		public NumericUpDown MasaCiala;
		public TextBox Wskazanie;

		public Page1()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = true;
			AutoScroll = true;
			WiekKalendarzowy = PageFields.AddText(this, "Wiek kalendarzowy", false);
			WiekKorygowany = PageFields.AddText(this, "Wiek korygowany", false);
			// MasaCiala takes two decimals up to 1000, as AddNumber sets it.
			MasaCiala = PageFields.AddNumber(this, "Masa ciała (kg)");
			Wskazanie = PageFields.AddText(this, "Wskazanie", true);
		}
	}
}
