/*
 * Stacks one focal lesion's location, size and description fields in a fixed 290 by 150 pixel box.
 * DataListSelector copies them to and from whichever entry it shows.
 */
using System.Windows.Forms;

namespace Lormebex.Przezciemiaczkowe
{
	/// <summary>
	/// The editor of one focal lesion on Page3.
	/// </summary>
	public class ZmianaOgniskowaControl : FlowLayoutPanel
	{
		public TextBox Lokalizacja;
		public NumericUpDown Wielkosc;
		public TextBox Opis;

		public ZmianaOgniskowaControl()
		{
			FlowDirection = FlowDirection.TopDown;
			Size = new System.Drawing.Size(PageFields.FieldWidth + 10, 150);
			Lokalizacja = PageFields.AddText(this, "Lokalizacja zmiany", false);
			Wielkosc = PageFields.AddNumber(this, "Wielkość zmiany (mm)");
			Opis = PageFields.AddText(this, "Opis zmiany", false);
		}
	}
}
