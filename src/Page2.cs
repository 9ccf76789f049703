/*
 * Builds the second page as a top-down flow of option groups, each followed by the text box that
 * describes its abnormal option, with two numeric indices after the ventricle width groups. When a
 * DataMap binds a group as a RadioButton entry, it stores the checked option as its 1-based
 * position among the group's RadioButtons. The order of the options passed to AddGroup is
 * therefore the stored number: in ObszaryGroup, hipoechogeniczne is 3, and 0 means that nothing is
 * checked.
 */
using System.Windows.Forms;

namespace Lormebex.Przezciemiaczkowe
{
	/// <summary>
	/// The ventricles, the periventricular areas and the midline structures.
	/// </summary>
	public class Page2 : FlowLayoutPanel
	{
		public GroupBox RogiCzoloweGroup;
		public TextBox PoszerzoneCzolowe;
		public GroupBox KomoryGroup;
		public TextBox NiesymetryczneKomory;
		public GroupBox SzerokoscKomorPanel;
		public GroupBox PoszerzoneKomoryPanel;
		public NumericUpDown LVR;
		public NumericUpDown Monset;
		public GroupBox Komory3;
		public TextBox PoszerzonaKomora;
		public GroupBox RogiPotyliczneGroup;
		public TextBox NieprawidlowePotyliczne;
		public GroupBox RogiSkronioweGroup;
		public TextBox NiewidoczneSkroniowe;
		public GroupBox NaczyniowkoweGroup;
		public TextBox NieprawidloweNaczyniowkowe;
		public GroupBox ObszaryGroup;
		public TextBox InneObszary;
		public GroupBox ModzelowateGroup;
		public TextBox NiewidoczneModzelowate;
		public GroupBox JamaGroup;
		public TextBox Zarosniete;
		public TextBox Niezarosniete;
		public TextBox InnaJama;
		public GroupBox SylwiuszGroup;
		public TextBox NiedroznySylwiusz;

		public Page2()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = true;
			AutoScroll = true;
			// The flow panel places controls in the order they are added, so each description box
			// sits under its group.
			RogiCzoloweGroup = PageFields.AddGroup(this, "Rogi czołowe", "nieposzerzone", "poszerzone");
			PoszerzoneCzolowe = PageFields.AddText(this, "Poszerzone rogi czołowe - opis", false);
			KomoryGroup = PageFields.AddGroup(this, "Komory boczne", "symetryczne", "niesymetryczne");
			NiesymetryczneKomory = PageFields.AddText(this, "Niesymetryczne komory - opis", false);
			SzerokoscKomorPanel = PageFields.AddGroup(this, "Szerokość komór bocznych", "nieposzerzone", "poszerzone");
			// With three options, this group is 26 + 3 × 22 = 92 pixels tall.
			PoszerzoneKomoryPanel = PageFields.AddGroup(this, "Stopień poszerzenia", "mały", "średni", "duży");
			// LVR and Monset keep two decimals between 0 and 1000, and a NumericUpDown throws when
			// it is given a Value outside that range.
			LVR = PageFields.AddNumber(this, "Wskaźnik LVR");
			Monset = PageFields.AddNumber(this, "Wskaźnik Monset-Couchard");
			Komory3 = PageFields.AddGroup(this, "Komora III", "prawidłowa", "poszerzona");
			PoszerzonaKomora = PageFields.AddText(this, "Poszerzona komora III - opis", false);
			RogiPotyliczneGroup = PageFields.AddGroup(this, "Rogi potyliczne", "prawidłowe", "nieprawidłowe");
			NieprawidlowePotyliczne = PageFields.AddText(this, "Nieprawidłowe rogi potyliczne - opis", false);
			RogiSkronioweGroup = PageFields.AddGroup(this, "Rogi skroniowe", "widoczne", "niewidoczne");
			NiewidoczneSkroniowe = PageFields.AddText(this, "Niewidoczne rogi skroniowe - opis", false);
			NaczyniowkoweGroup = PageFields.AddGroup(this, "Sploty naczyniówkowe", "prawidłowe", "nieprawidłowe");
			NieprawidloweNaczyniowkowe = PageFields.AddText(this, "Nieprawidłowe sploty - opis", false);
			// There are four options, so the stored value runs from 1 to 4, or is 0 when none is
			// checked.
			ObszaryGroup = PageFields.AddGroup(this, "Obszary okołokomorowe", "normoechogeniczne", "hiperechogeniczne", "hipoechogeniczne", "inne");
			InneObszary = PageFields.AddText(this, "Inne obszary - opis", false);
			ModzelowateGroup = PageFields.AddGroup(this, "Ciało modzelowate", "prawidłowe", "nieprawidłowe");
			NiewidoczneModzelowate = PageFields.AddText(this, "Nieprawidłowe ciało modzelowate - opis", false);
			// Each of the three options has its own description box below the group, in the same
			// order as the options.
			JamaGroup = PageFields.AddGroup(this, "Jama przegrody przeźroczystej", "zarośnięta", "niezarośnięta", "inna");
			Zarosniete = PageFields.AddText(this, "Zarośnięta - opis", false);
			Niezarosniete = PageFields.AddText(this, "Niezarośnięta - opis", false);
			InnaJama = PageFields.AddText(this, "Inna - opis", false);
			SylwiuszGroup = PageFields.AddGroup(this, "Wodociąg Sylwiusza", "drożny", "niedrożny");
			NiedroznySylwiusz = PageFields.AddText(this, "Niedrożny wodociąg - opis", false);
		}
	}
}
