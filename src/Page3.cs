/*
 * Builds the third page as a top-down flow of option groups and description boxes, with the focal
 * lesion list and its editor placed right after the group that records whether lesions were seen.
 * Two radio buttons sit directly on the page. RadioButtons group by parent, so any further
 * RadioButton added straight to this page would join their group and shift the numbers that
 * DataMap counts. The comment, the recommendations and the examiner combo close the page.
 */
using System.Windows.Forms;

namespace Lormebex.Przezciemiaczkowe
{
	/// <summary>
	/// The cisterna magna, the focal lesions, the subdural space, bleeding, brain structure, the
	/// comment and the examiner.
	/// </summary>
	public class Page3 : FlowLayoutPanel
	{
		public GroupBox ZbiornikGroup;
		public TextBox PoszerzonyZbiornik;
		public GroupBox ZmianyGroup;
		public DataListSelector ZmianaSelector;
		public ZmianaOgniskowaControl Zmiana;
		public NumericUpDown Szerokosc;
		public GroupBox SzerokoscGroup;
		public GroupBox KrwawienieGroup;
		public TextBox StwierdzonoKrwawienie;
		public GroupBox BudowaGroup;
		public TextBox NieprawidlowaBudowa;
		public GroupBox RozmieszczenieGroup;
		public TextBox NieprawidloweRozmieszczenie;
		public GroupBox LiniaGroup;
		public TextBox InnaLinia;
		public TextBox WadaMozgu;
		public TextBox Komentarz;
		public TextBox Zalecenia;
		public ComboBox BadanieWykonalCombo;

		public Page3()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = true;
			AutoScroll = true;
			ZbiornikGroup = PageFields.AddGroup(this, "Zbiornik wielki", "prawidłowy", "poszerzony");
			PoszerzonyZbiornik = PageFields.AddText(this, "Poszerzony zbiornik - opis", false);
			ZmianyGroup = PageFields.AddGroup(this, "Zmiany ogniskowe", "nie uwidoczniono", "uwidoczniono");
			// The selector has no list until Connect is called, which DataMap.Set does for an
			// entry registered with an editor.
			ZmianaSelector = new DataListSelector();
			Controls.Add(ZmianaSelector);
			// Zmiana edits only the entry that the selector shows, and its fields are stored into
			// that entry before another entry is shown.
			Zmiana = new ZmianaOgniskowaControl();
			Controls.Add(Zmiana);
			Szerokosc = PageFields.AddNumber(this, "Szerokość przestrzeni podtwardówkowej (mm)");
			SzerokoscGroup = PageFields.AddGroup(this, "Przestrzeń podtwardówkowa", "prawidłowa", "nieprawidłowa");
			KrwawienieGroup = PageFields.AddGroup(this, "Cechy krwawienia śródczaszkowego", "nie stwierdzono", "stwierdzono");
			StwierdzonoKrwawienie = PageFields.AddText(this, "Krwawienie - opis", false);
			BudowaGroup = PageFields.AddGroup(this, "Budowa struktur mózgu", "prawidłowa", "nieprawidłowa");
			NieprawidlowaBudowa = PageFields.AddText(this, "Nieprawidłowa budowa - opis", false);
			RozmieszczenieGroup = PageFields.AddGroup(this, "Rozmieszczenie struktur mózgu", "prawidłowe", "nieprawidłowe");
			NieprawidloweRozmieszczenie = PageFields.AddText(this, "Nieprawidłowe rozmieszczenie - opis", false);
			LiniaGroup = PageFields.AddGroup(this, "Linia środkowa", "niezaburzona", "zaburzona", "inna");
			InnaLinia = PageFields.AddText(this, "Inna linia środkowa - opis", false);
			// The two defect options stand directly on the page, which GetDataMap binds as their group.
			PageFields.AddRadio(this, "nie stwierdzono cech wady wrodzonej mózgu");
			PageFields.AddRadio(this, "stwierdzono cechy wady");
			WadaMozgu = PageFields.AddText(this, "Cechy wady - opis", false);
			// In a top-down flow, the break ends the column after the defect description, so
			// Komentarz starts a new column.
			SetFlowBreak(WadaMozgu, true);
			Komentarz = PageFields.AddText(this, "Komentarz", true);
			Zalecenia = PageFields.AddText(this, "Zalecenia", true);
			// The combo goes through Add directly, so it gets a label and the standard width but
			// no items; the tests expect it to show the signed-in user's signature after SetData.
			BadanieWykonalCombo = (ComboBox)PageFields.Add(this, "Badanie wykonał", new ComboBox());
		}
	}
}
