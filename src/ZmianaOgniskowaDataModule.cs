/*
 * Holds one focal lesion's location, size and description under three keys, binds them to the
 * lesion editor and writes the lesion's report line. DataListSelector creates entries through the
 * parameterless constructor and then calls Initialize, so both must remain.
 */
using System.Windows.Forms;

using Lormebex.Printing;

namespace Lormebex.Przezciemiaczkowe
{
	/// <summary>
	/// One focal lesion of the fontanelle scan, an entry of the exam's lesion list.
	/// </summary>
	public class ZmianaOgniskowaDataModule : AbstractDataModule
	{
		public static readonly string LOKALIZACJA_KEY = "lokal";
		public static readonly string WIELKOSC_KEY = "wielk";
		public static readonly string OPIS_KEY = "opis";

		public ZmianaOgniskowaDataModule()
		{
			name = "ZmianaOgniskowa";
		}

		public override void Initialize()
		{
			base.Initialize ();
			this[LOKALIZACJA_KEY] = "";
			this[WIELKOSC_KEY] = 0.0;
			this[OPIS_KEY] = "";
		}

		public override DataMap GetDataMap (Control control)
		{
			DataMap m = new DataMap(this);
			// Any other control gets an empty map, so Get and Set on that map do nothing.
			if(control is ZmianaOgniskowaControl)
			{
				ZmianaOgniskowaControl c = control as ZmianaOgniskowaControl;
				m.Register(LOKALIZACJA_KEY,c.Lokalizacja,typeof(string));
				m.Register(WIELKOSC_KEY,c.Wielkosc,typeof(double));
				m.Register(OPIS_KEY,c.Opis,typeof(string));
			}
			return m;
		}

		public override Render FillRender(Render render)
		{
			// The leading space separates this text from what is already on the line, as in
			// "Zmiana 1. Lokalizacja:" in the report test.
			render.Write(" Lokalizacja: "+GetString(LOKALIZACJA_KEY));
			// The invariant culture keeps the decimal point, so 12.5 prints as "12.5 mm". The
			// no-break space is not a break point for Render, so the unit stays on the number's
			// line.
			render.Write(", wielkość: "+GetDouble(WIELKOSC_KEY).ToString(INV)+"\u00A0mm");
			// A blank description is left out together with its comma.
			if(!EmptyVal(OPIS_KEY))
				render.Write(", "+GetString(OPIS_KEY));
			render.Write(".");
			render.NewLine();
			return render;
		}
	}
}
