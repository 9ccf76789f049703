/*
 * Stores the examination's values under string keys, binds them to the controls of three pages,
 * and writes them as a formatted report. Initialize seeds every key with a default: empty strings
 * for text, 0.0 for measurements, 1 for each option group and an empty DataList for the entries.
 * GetDataMap picks the bindings by page type, and GetData and SetData run the base step before
 * using a fresh map. FillRender turns each stored option number into a fixed phrase and adds
 * free-text detail only when EmptyVal reports it filled.
 */
using System.Globalization;
using System.Windows.Forms;

using Lormebex.Printing;

namespace Lormebex.Przezciemiaczkowe
{
	public class PrzezciemiazkoweDataModule : MainDataModule
	{
		/// <summary>
		/// Many keys come in pairs: the plain key holds the number chosen in an option group, and
		/// the _N key holds the text shown for the second option.
		/// </summary>
		public static readonly string KALENDARZ_KEY = "kalend";
		public static readonly string KORYGOWANY_KEY = "koryg";
		public static readonly string MASA_KEY ="masa";
		public static readonly string WSKAZANIE_KEY = "wskaz";
		public static readonly string CZOLOWE_KEY = "czol";
		public static readonly string CZOLOWE_N_KEY = "czol_n";
		public static readonly string KOMORY_KEY = "komor";
		public static readonly string KOMORY_SZER_KEY = "komor_szer";
		public static readonly string KOMORY_POSZ_KEY = "komor_posz";
		public static readonly string KOMORY_NIESYM_KEY = "komor_nies";
		public static readonly string LVR_KEY = "lvr";
		public static readonly string MONSET_KEY = "monset";
		public static readonly string KOMORA3_KEY = "komora3";
		public static readonly string KOMORA3_N_KEY = "komora3_n";
		public static readonly string POTYLICZNE_KEY = "potyl";
		public static readonly string POTYLICZNE_N_KEY = "potyl_n";
		public static readonly string SKRONIOWE_KEY = "skron";
		public static readonly string SKRONIOWE_N_KEY = "skron_n";
		public static readonly string SPLOTY_KEY = "splot";
		public static readonly string SPLOTY_N_KEY = "splot_n";
		public static readonly string OBSZARY_KEY = "obszar";
		public static readonly string OBSZARY_N_KEY = "obszar_n";
		public static readonly string MODZEL_KEY = "modzel";
		public static readonly string MODZEL_N_KEY = "modzel_n";
		public static readonly string JAMA_KEY = "jama";
		public static readonly string JAMA_ZR_KEY = "jama_zr";
		public static readonly string JAMA_NIEZR_KEY = "jama_niezr";
		public static readonly string JAMA_INNA_KEY = "jama_inn";
		public static readonly string SYLWIUSZ_KEY = "sylw";
		public static readonly string SYLWIUSZ_N_KEY = "sylw_n";
		public static readonly string ZBIORNIK_KEY = "zbiornik";
		public static readonly string ZBIORNIK_N_KEY = "zbiornik_n";
		public static readonly string ZMIANY_OB_KEY = "zmian_ob";
		/// <summary>
		/// ConnectData in PrzezciemiaczkoweControl also reads this key, so both uses must change
		/// together.
		/// </summary>
		public static readonly string ZMIANY_KEY = "ZmianaPrzezciemiazkowa:zmiany";
		public static readonly string SZEROKOSC_KEY = "szer";
		public static readonly string SZEROKOSC_PRAW_KEY = "szer_praw";
		public static readonly string KRWAWIENIE_KEY = "krwaw";
		public static readonly string KRWAWIENIE_N_KEY = "krwaw_n";
		public static readonly string BUDOWA_KEY = "bud";
		public static readonly string BUDOWA_N_KEY = "bud_n";
		public static readonly string ROZMIESZCZENIE_KEY = "rozm";
		public static readonly string ROZMIESZCZENIE_N_KEY = "rozm_n";
		public static readonly string LINIA_KEY = "linia";
		public static readonly string LINIA_N_KEY = "linia_n";
		public static readonly string WADA_KEY = "wada";
		public static readonly string WADA_N_KEY = "wada_n";
		public static readonly string KOMENTARZ_KEY = "koment";
		public static readonly string ZALECENIA_KEY="zalec";
		public static readonly string BADANIE_KEY="badanie";

		public PrzezciemiazkoweDataModule()
		{
			name = "Przezciemiazkowe";
		}
	
		public override string NazwaBadania() 
		{
			return "Badanie przezciemiączkowe OUN";
		}
		
		public override void Initialize()
		{
			// base.Initialize runs before this examination's keys are seeded.
			base.Initialize ();
		
			this[KALENDARZ_KEY] = "";
			this[KORYGOWANY_KEY] = "";
			// Measurements start as doubles, matching their double bindings in GetDataMap and the
			// GetDouble reads in the render methods.
			this[MASA_KEY] = 0.0;
			this[WSKAZANIE_KEY] = "";

			// Each option group starts at 1, so an untouched report prints the first phrase of
			// every section, for example "nieposzerzone" for the frontal horns.
			this[CZOLOWE_KEY] = 1;
			this[CZOLOWE_N_KEY] = "";
			this[KOMORY_KEY] = 1;
			this[KOMORY_POSZ_KEY] = 1;
			this[KOMORY_SZER_KEY] = 1;
			this[KOMORY_NIESYM_KEY] = "";
			this[LVR_KEY] = 0.0;
			this[MONSET_KEY] = 0.0;
			this[KOMORA3_KEY] = 1;
			this[KOMORA3_N_KEY] = "";
			this[POTYLICZNE_KEY] = 1;
			this[POTYLICZNE_N_KEY] = "";
			this[SKRONIOWE_KEY] = 1;
			this[SKRONIOWE_N_KEY] = "";
			this[SPLOTY_KEY] = 1;
			this[SPLOTY_N_KEY] = "";
			this[OBSZARY_KEY] = 1;
			this[OBSZARY_N_KEY] = "";
			this[MODZEL_KEY] = 1;
			this[MODZEL_N_KEY] = "";
			this[JAMA_KEY] = 1;
			this[JAMA_ZR_KEY] = "";
			this[JAMA_NIEZR_KEY] = "";
			this[JAMA_INNA_KEY] = "";
			this[SYLWIUSZ_KEY] = 1;
			this[SYLWIUSZ_N_KEY] = "";
			this[ZBIORNIK_KEY] = 1;
			this[ZBIORNIK_N_KEY] = "";


			this[ZMIANY_OB_KEY] = 1;
			// The list of entries starts empty and holds ZmianaOgniskowaDataModule items.
			// FillRender walks it only when ZMIANY_OB_KEY is 2.
			this[ZMIANY_KEY] = new DataList( typeof( ZmianaOgniskowaDataModule ) );
			this[SZEROKOSC_KEY] = 0.0;
			this[SZEROKOSC_PRAW_KEY] = 1;
			this[KRWAWIENIE_KEY] = 1;
			this[KRWAWIENIE_N_KEY] = "";
			this[BUDOWA_KEY] = 1;
			this[BUDOWA_N_KEY] = "";
			this[ROZMIESZCZENIE_KEY] = 1;
			this[ROZMIESZCZENIE_N_KEY] = "";
			this[LINIA_KEY] = 1;
			this[LINIA_N_KEY] = "";
			this[WADA_KEY] = 1;
			this[WADA_N_KEY] = "";
			this[KOMENTARZ_KEY] = "";
			this[ZALECENIA_KEY]="";
			// The examiner text defaults to the current user's Podpis value, which is bound to
			// BadanieWykonalCombo on the third page.
			this[BADANIE_KEY]=User.Current.Podpis;
		}
		
		/// <summary>
		/// Builds a new map for one page on every call. The type checks decide which keys bind to
		/// which of that page's controls. A control that is none of the three pages gets no
		/// registrations here.
		/// </summary>
		public override DataMap GetDataMap (Control control)
		{
			DataMap m = new DataMap(this);
			if(control is Page1)
			{
				Page1 c = control as Page1;
				// The first page carries only the header fields that PoDanychOsobowych prints: two
				// age texts, the mass as a double and the indication text.
				m.Register(KALENDARZ_KEY,c.WiekKalendarzowy,typeof(string));
				m.Register(KORYGOWANY_KEY,c.WiekKorygowany,typeof(string));
				m.Register(MASA_KEY,c.MasaCiala,typeof(double));
				m.Register(WSKAZANIE_KEY, c.Wskazanie,typeof(string));
			}
			if(control is Page2)
			{
				Page2 c = control as Page2;
				// Option groups register with typeof(RadioButton), free text with typeof(string)
				// and measurements with typeof(double). These match the value types seeded in
				// Initialize: ints for groups, strings and doubles for the rest.
				m.Register(CZOLOWE_KEY,c.RogiCzoloweGroup,typeof(RadioButton));
				m.Register(CZOLOWE_N_KEY,c.PoszerzoneCzolowe,typeof(string));
				m.Register(KOMORY_KEY,c.KomoryGroup,typeof(RadioButton));
				m.Register(KOMORY_POSZ_KEY,c.PoszerzoneKomoryPanel,typeof(RadioButton));
				m.Register(KOMORY_SZER_KEY,c.SzerokoscKomorPanel,typeof(RadioButton));
				m.Register(KOMORY_NIESYM_KEY, c.NiesymetryczneKomory, typeof(string));
				m.Register(LVR_KEY,c.LVR,typeof(double));
				m.Register(MONSET_KEY,c.Monset,typeof(double));
				m.Register(KOMORA3_KEY,c.Komory3,typeof(RadioButton));
				m.Register(KOMORA3_N_KEY,c.PoszerzonaKomora,typeof(string));
				m.Register(POTYLICZNE_KEY,c.RogiPotyliczneGroup,typeof(RadioButton));
				m.Register(POTYLICZNE_N_KEY,c.NieprawidlowePotyliczne,typeof(string));
				m.Register(SKRONIOWE_KEY,c.RogiSkronioweGroup,typeof(RadioButton));
				m.Register(SKRONIOWE_N_KEY,c.NiewidoczneSkroniowe,typeof(string));
				m.Register(SPLOTY_KEY,c.NaczyniowkoweGroup, typeof(RadioButton));
				m.Register(SPLOTY_N_KEY,c.NieprawidloweNaczyniowkowe ,typeof(string));
				m.Register(OBSZARY_KEY,c.ObszaryGroup, typeof(RadioButton));
				m.Register(OBSZARY_N_KEY,c.InneObszary, typeof(string));
				m.Register(MODZEL_N_KEY,c.NiewidoczneModzelowate, typeof(string));
				m.Register(MODZEL_KEY,c.ModzelowateGroup, typeof(RadioButton));
				m.Register(JAMA_KEY,c.JamaGroup, typeof(RadioButton));
				m.Register(JAMA_ZR_KEY,c.Zarosniete, typeof(string));
				m.Register(JAMA_NIEZR_KEY,c.Niezarosniete, typeof(string));
				m.Register(JAMA_INNA_KEY,c.InnaJama, typeof(string));
				m.Register(SYLWIUSZ_KEY,c.SylwiuszGroup, typeof(RadioButton));
				m.Register(SYLWIUSZ_N_KEY,c.NiedroznySylwiusz, typeof(string));
			}

			if(control is Page3)
			{
				Page3 c = control as Page3;
				m.Register(ZBIORNIK_KEY,c.ZbiornikGroup,typeof(RadioButton));
				m.Register(ZBIORNIK_N_KEY,c.PoszerzonyZbiornik, typeof(string));
				m.Register(ZMIANY_OB_KEY,c.ZmianyGroup,typeof(RadioButton));
				// The list key binds to the selector together with the item type and the Zmiana
				// control. ConnectData passes the same selector, control and type to Connect.
				m.Register(ZMIANY_KEY,c.ZmianaSelector,
					typeof(ZmianaOgniskowaDataModule),c.Zmiana);
				m.Register(SZEROKOSC_KEY,c.Szerokosc, typeof(double));
				m.Register(SZEROKOSC_PRAW_KEY,c.SzerokoscGroup, typeof(RadioButton));
				m.Register(KRWAWIENIE_KEY,c.KrwawienieGroup, typeof(RadioButton));
				m.Register(KRWAWIENIE_N_KEY,c.StwierdzonoKrwawienie, typeof(string));
				m.Register(BUDOWA_KEY,c.BudowaGroup, typeof(RadioButton));
				m.Register(BUDOWA_N_KEY,c.NieprawidlowaBudowa, typeof(string));
				m.Register(ROZMIESZCZENIE_KEY,c.RozmieszczenieGroup, typeof(RadioButton));
				m.Register(ROZMIESZCZENIE_N_KEY,c.NieprawidloweRozmieszczenie, typeof(string));
				m.Register(LINIA_KEY,c.LiniaGroup, typeof(RadioButton));
				m.Register(LINIA_N_KEY,c.InnaLinia, typeof(string));
				m.Register(WADA_KEY,c, typeof(RadioButton));
				m.Register(WADA_N_KEY,c.WadaMozgu, typeof(string));
				m.Register(KOMENTARZ_KEY,c.Komentarz, typeof(string));
				m.Register(ZALECENIA_KEY,c.Zalecenia, typeof(string));
				m.Register(BADANIE_KEY, c.BadanieWykonalCombo, typeof(string));
			}
			return m;
		}

		/// <summary>
		/// The base step runs first, then a new map for this page is built and its Get called. No
		/// map is kept between calls, so every call re-registers the bindings.
		/// </summary>
		public override void GetData(Control control)
		{
			base.GetData (control);
			GetDataMap(control).Get();	
		}
	
		public override void SetData(Control control)
		{
			// Mirrors GetData: the base step first, then Set on a freshly built map for the same
			// page.
			base.SetData (control);
			GetDataMap(control).Set();	
		}
		/// <summary>
		/// Writes the header block after the personal data: both ages and the mass on one line,
		/// then the indication on its own line.
		/// </summary>
		public override Render PoDanychOsobowych(Render render)
		{
			render.Write("Wiek kalendarzowy: "+GetString(KALENDARZ_KEY));
			render.Write(". Wiek korygowany: "+GetString(KORYGOWANY_KEY));
			// "0.##" with the invariant culture gives at most two decimals and drops trailing
			// zeros. For example, 2.0 prints "Masa ciała: 2 kg." and 3.456 prints "3.46 kg.".
			render.Write(". Masa ciała: "+GetDouble(MASA_KEY).ToString("0.##",CultureInfo.InvariantCulture)+" kg.");
			render.NewLine();
			render.Write("Wskazanie: "+GetString(WSKAZANIE_KEY));
			render.NewLine();
			return render;
		}
		
	
		/// <summary>
		/// Appends the sections after the base output in a fixed order. Each section writes a bold
		/// heading, switches back to the default font, then writes the phrase for the stored option
		/// number. A value that matches no branch leaves only the heading followed by ". ".
		/// </summary>
		public override Render FillRender(Render render)
		{
            // The Render returned by the base is the one written to and returned, so the base may
            // hand back a different instance.
            render = base.FillRender(render);
			render.Font(Render.DefaultBoldFont);
			render.Write("Rogi czołowe: ");
			render.Font(Render.DefaultFont);
			// For option 2 the phrase alone is underlined, because the font is reset before the
			// detail. The detail follows ", " only when EmptyVal is false. For example, 2 with
			// detail "x" writes "poszerzone, x. ".
			int i = GetInt(CZOLOWE_KEY);
			if(i == 1)
				render.Write("nieposzerzone");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("poszerzone");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(CZOLOWE_N_KEY) )
					render.Write(", "+GetString(CZOLOWE_N_KEY));
			}
			render.Write(". ");
		
			render.Font(Render.DefaultBoldFont);
			render.Write("Komory boczne: " );
			render.Font(Render.DefaultFont);
			// Any value other than 1 prints "niesymetryczne", but the " - " detail text is added
			// only for 2.
			i = GetInt(KOMORY_KEY);
			if(i == 1)
				render.Write("symetryczne");
			else
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("niesymetryczne");
				render.Font(Render.DefaultFont);
			}
			if(i == 2)
				render.Write(" - "+GetString(KOMORY_NIESYM_KEY));
			// Width and degree are separate groups, and the degree is read only when the width is
			// 2. Degrees 1, 2 and 3 map to mały, średni and duży. For example, width 2 with degree
			// 3 writes ", poszerzone - stopień poszerzenia duży".
			int j = GetInt(KOMORY_SZER_KEY);
			if(j == 1)
				render.Write(", nieposzerzone");
			if(j == 2)
			{
				render.Write(", ");
				render.Font(Render.DefaultUnderlineFont);
				render.Write("poszerzone");
				render.Font(Render.DefaultFont);
				render.Write(" - stopień poszerzenia ");
				int k = GetInt(KOMORY_POSZ_KEY);
				if(k == 1)
					render.Write("mały");
				if(k == 2)
					render.Write("średni");
				if(k == 3)
					render.Write("duży");
			}
			render.Write(". ");
			/// LVR
			render.Write("Wskaźnik LVR: "+GetDouble(LVR_KEY).ToString(INV));
			render.Write(". Wskaźnik Monset-Couchard: "+GetDouble(MONSET_KEY).ToString(INV));
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Komora III: ");
			render.Font(Render.DefaultFont);
			i = GetInt(KOMORA3_KEY);
			if(i == 1) render.Write("prawidłowa");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("poszerzona");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(KOMORA3_N_KEY))
					render.Write(", "+GetString(KOMORA3_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Rogi potyliczne: ");
			render.Font(Render.DefaultFont);
			i = GetInt(POTYLICZNE_KEY);
			if(i == 1)
				render.Write("prawidłowe") ;
			if( i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("nieprawidłowe");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(POTYLICZNE_N_KEY))
					render.Write(", "+GetString(POTYLICZNE_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Rogi skroniowe: ");
			render.Font(Render.DefaultFont);
			i = GetInt(SKRONIOWE_KEY);
			if(i == 1)
				render.Write("widoczne");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("niewidoczne");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(SKRONIOWE_N_KEY))
					render.Write(", "+GetString(SKRONIOWE_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Sploty naczyniówkowe: ");
			render.Font(Render.DefaultFont);
			i = GetInt(SPLOTY_KEY);
			if(i == 1) render.Write("prawidłowe");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("nieprawidłowe");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(SPLOTY_N_KEY))
					render.Write(", "+GetString(SPLOTY_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Obszary okołokomorowe: ");
			render.Font(Render.DefaultFont);
			// The underline font is set between the branches, so options 2 and 3 both print
			// underlined. Option 4 prints only the free text, with no ", " before it, and the font
			// has already been reset for it.
			i = GetInt(OBSZARY_KEY);
			if(i == 1) render.Write("normoechogeniczne");
			render.Font(Render.DefaultUnderlineFont);
			if(i == 2) render.Write("hiperechogeniczne");
			if(i == 3) render.Write("hipoechogeniczne");
			render.Font(Render.DefaultFont);
			if(i == 4 && !EmptyVal(OBSZARY_N_KEY))
				render.Write(GetString(OBSZARY_N_KEY));
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Ciało modzelowate: ");
			render.Font(Render.DefaultFont);
			i = GetInt(MODZEL_KEY);
			if(i == 1)
				render.Write("prawidłowe");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("nieprawidłowe");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(MODZEL_N_KEY))
					render.Write(", "+GetString(MODZEL_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Jama przegrody przeźroczystej: ");
			render.Font(Render.DefaultFont);
			// Each of the three options prints a different text key, so text entered under one
			// option is kept but not printed when another option is chosen.
			i = GetInt(JAMA_KEY);
			if(i == 1)
				render.Write("zarośnięta: "+GetString(JAMA_ZR_KEY));
			if(i == 2)
				render.Write("niezarośnięta: "+GetString(JAMA_NIEZR_KEY));
			if(i == 3)
				render.Write(GetString(JAMA_INNA_KEY));
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Wodociąg Sylwiusza: ");
			render.Font(Render.DefaultFont);
			i = GetInt(SYLWIUSZ_KEY);
			if(i == 1)
				render.Write("drożny");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("niedrożny");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(SYLWIUSZ_N_KEY))
					render.Write(", "+GetString(SYLWIUSZ_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Zbiornik wielki: ");
			render.Font(Render.DefaultFont);
			i = GetInt(ZBIORNIK_KEY);
			if(i == 1)
				render.Write("prawidłowy");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("poszerzony");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(ZBIORNIK_N_KEY))
					render.Write(", "+GetString(ZBIORNIK_N_KEY));
			}
			render.Write(". ");
			render.NewLine();
			// The heading is underlined for any value other than 1. With 2, each entry is
			// introduced as "Zmiana 1.", "Zmiana 2." and so on. Its own FillRender output is
			// written between SetMargin and ResetMargin.
			i = GetInt(ZMIANY_OB_KEY);
			if(i != 1)
				render.Font(Render.DefaultUnderlineFont);
			render.Write("Zmiany ogniskowe: " );
			render.Font(Render.DefaultFont);
			if(i == 1)
			{
				render.Write("nie uwidoczniono");
				render.Write(". ");
			}
			if (i == 2) 
			{
				render.Write("uwidoczniono: " );
				render.NewLine();
				DataList list=(DataList)this[ZMIANY_KEY];
				// nr counts from 1 for display while the list is indexed from 0, hence list[nr -
				// 1]. An empty list writes only "uwidoczniono: " and a line break.
				for(int nr = 1; nr <= list.Count; nr++)
				{
					render.Write("Zmiana "+nr.ToString()+".");
					render.SetMargin();
					// The render is reassigned from each entry, so the next entry and the sections
					// after the loop continue on whatever the entry returns.
					render = list[nr - 1].FillRender(render);
					render.ResetMargin();
				}
			}
			// No ". " follows the list branch, so after option 2 the next heading comes straight
			// after the last entry's output.
			render.Font(Render.DefaultBoldFont);
			render.Write("Szerokość przestrzeni podtwardówkowej " );
			render.Font(Render.DefaultFont);
			render.Write(GetDouble(SZEROKOSC_KEY).ToString(AbstractDataModule.INV)+"\u00A0mm");
			i = GetInt(SZEROKOSC_PRAW_KEY);
			if(i == 1)
				render.Write(", prawidłowa");
			if(i == 2)
			{
				render.Write(", ");
				render.Font(Render.DefaultUnderlineFont);
				render.Write("nieprawidłowa");
				render.Font(Render.DefaultFont);
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Cechy krwawienia śródczaszkowego: ");
			render.Font(Render.DefaultFont);
			i = GetInt(KRWAWIENIE_KEY);
			if(i == 1)
				render.Write("nie stwierdzono");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("stwierdzono");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(KRWAWIENIE_N_KEY))
					render.Write(", "+GetString(KRWAWIENIE_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Budowa struktur mózgu: ");
			render.Font(Render.DefaultFont);
			i = GetInt(BUDOWA_KEY);
			if(i == 1)
				render.Write("prawidłowa");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("nieprawidłowa");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(BUDOWA_N_KEY))
					render.Write(", "+GetString(BUDOWA_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Rozmieszczenie struktur mózgu: ");
			render.Font(Render.DefaultFont);
			i = GetInt(ROZMIESZCZENIE_KEY);
			if(i == 1)
				render.Write("prawidłowe");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("nieprawidłowe");
				render.Font(Render.DefaultFont);
				if(!EmptyVal(ROZMIESZCZENIE_N_KEY))
					render.Write(", "+GetString(ROZMIESZCZENIE_N_KEY));
			}
			render.Write(". ");
			render.Font(Render.DefaultBoldFont);
			render.Write("Linia środkowa: ");
			render.Font(Render.DefaultFont);
			i = GetInt(LINIA_KEY);
			if(i == 1)
				render.Write("niezaburzona");
			// This uses the same pattern as the periventricular section: option 2 is underlined,
			// and option 3 prints only the LINIA_N_KEY text.
			render.Font(Render.DefaultUnderlineFont);
			if(i == 2)
				render.Write("zaburzona");
			render.Font(Render.DefaultFont);
			if(i == 3 && !EmptyVal(LINIA_N_KEY))
				render.Write(GetString(LINIA_N_KEY));
			render.Write(". ");
			render.NewLine();
			// Option 2 writes the WADA_N_KEY text and ". " without an EmptyVal check, so an empty
			// text still leaves "Stwierdzono cechy: . ".
			i = GetInt(WADA_KEY);
			if(i == 1)
				render.Write("Nie stwierdzono cech wady wrodzonej mózgu. ");
			if(i == 2)
			{
				render.Font(Render.DefaultUnderlineFont);
				render.Write("Stwierdzono cechy: ");
				render.Font(Render.DefaultFont);
				render .Write(GetString(WADA_N_KEY)+". ");
			}
			render.NewLine();
			// The comment and recommendations appear only when filled, and only the
			// recommendations get a bold label.
			if( !EmptyVal(KOMENTARZ_KEY) )
			{
				render.Write(GetString(KOMENTARZ_KEY));
				render.NewLine();
			}
			if(!EmptyVal(ZALECENIA_KEY))
			{
				render.Font(Render.DefaultBoldFont);
				render.Write("Zalecenia: ");
				render.Font(Render.DefaultFont);	
				render.Write(GetString(ZALECENIA_KEY));
				render.NewLine();
			}
			render.NewLine();
			// The examiner line is always written, even when BADANIE_KEY is empty. Its value goes
			// between SetMargin and ResetMargin, like each list entry.
			render.Write("Badanie wykonał: ");
			render.SetMargin();
			render.Write(GetString(BADANIE_KEY));
			render.ResetMargin();
			return render;
		}
	}
}
