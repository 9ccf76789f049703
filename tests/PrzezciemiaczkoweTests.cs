/*
 * Runs the fontanelle exam through xUnit the way the program assembles it: building the main form,
 * moving values between the pages and the data, editing the lesion list through the selector,
 * checking the order of the report text and checking Render's wrapping. xUnit runs the constructor
 * before every test, so the examiner and signature are always "lek. Nowak". Option counts a
 * group's RadioButtons the same way DataMap does, so the numbers in the tests match the stored
 * numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lormebex;
using Lormebex.Printing;
using Lormebex.Przezciemiaczkowe;
using Xunit;

namespace Przezciemiaczkowe.Tests
{
	/// <summary>
	/// The exam's jobs, run as the program joins its parts. One class, so the forms are made one
	/// after another.
	/// </summary>
	public class PrzezciemiaczkoweTests
	{
		public PrzezciemiaczkoweTests()
		{
			User.Current = new User("lek. Nowak");
		}

		/// <summary>
		/// Returns null when the group has fewer RadioButtons than nr. Children that are not
		/// RadioButtons are skipped, as on Page3, where labels and boxes sit among the two
		/// page-level options.
		/// </summary>
		private static RadioButton Option(Control group, int nr)
		{
			int i = 0;
			foreach (Control c in group.Controls)
			{
				if (c is RadioButton && ++i == nr)
					return (RadioButton)c;
			}
			return null;
		}

		[Fact]
		public void DataListRefusesEntryOfAnotherType()
		{
			DataList list = new DataList(typeof(ZmianaOgniskowaDataModule));
			// OnValidate rejects the wrong type before insertion, so the list stays empty.
			Assert.Throws<ArgumentException>(delegate { list.Add(new PrzezciemiazkoweDataModule()); });
			Assert.Empty(list);
		}

		[Fact]
		public void MainFormShowsPagesUnderTheirNamesWithDefaults()
		{
			PrzezciemiaczkoweModule module = new PrzezciemiaczkoweModule();
			using (MainForm form = new MainForm(module))
			{
				PrzezciemiaczkoweControl c = (PrzezciemiaczkoweControl)module.Control;
				Assert.Equal("Badanie przezciemiączkowe OUN", form.Text);
				Assert.Equal(3, form.Strony.TabPages.Count);
				Assert.Equal("USG przezciemiączkowe I", form.Strony.TabPages[1].Text);
				// Page2 is docked as the only child of the second tab.
				Assert.Same(c.Page2, form.Strony.TabPages[1].Controls[0]);
				Assert.True(Option(c.Page2.RogiCzoloweGroup, 1).Checked);
				// Passing the page itself as the group selects the first of the two defect options
				// that sit directly on it.
				Assert.True(Option(c.Page3, 1).Checked);
				Assert.Equal("lek. Nowak", c.Page3.BadanieWykonalCombo.Text);
			}
		}

		[Fact]
		public void PagesRoundTripThroughTheDataModule()
		{
			PrzezciemiaczkoweModule module = new PrzezciemiaczkoweModule();
			PrzezciemiaczkoweControl c = (PrzezciemiaczkoweControl)module.Control;
			c.Page1.WiekKalendarzowy.Text = "5 tyg.";
			c.Page1.MasaCiala.Value = 2.4m;
			Option(c.Page2.ObszaryGroup, 3).Checked = true;
			Option(c.Page3, 2).Checked = true;
			// The options come back as 1-based numbers: 3 for hipoechogeniczne, and 2 for the
			// second defect option on the page.
			module.GetData();
			Assert.Equal("5 tyg.", module.Data.GetString(PrzezciemiazkoweDataModule.KALENDARZ_KEY));
			// The value 2.4m comes back as the double 2.4 through the cast in DataMap.Get.
			Assert.Equal(2.4, module.Data.GetDouble(PrzezciemiazkoweDataModule.MASA_KEY));
			Assert.Equal(3, module.Data.GetInt(PrzezciemiazkoweDataModule.OBSZARY_KEY));
			Assert.Equal(2, module.Data.GetInt(PrzezciemiazkoweDataModule.WADA_KEY));

			module.Data[PrzezciemiazkoweDataModule.OBSZARY_KEY] = 2;
			module.Data[PrzezciemiazkoweDataModule.WADA_KEY] = 1;
			module.Data[PrzezciemiazkoweDataModule.LVR_KEY] = 1.25;
			// Setting option 2 clears every other RadioButton in the group, so option 3 ends up
			// unchecked; the double 1.25 becomes 1.25m in LVR.
			module.SetData();
			Assert.True(Option(c.Page2.ObszaryGroup, 2).Checked);
			Assert.False(Option(c.Page2.ObszaryGroup, 3).Checked);
			Assert.True(Option(c.Page3, 1).Checked);
			Assert.Equal(1.25m, c.Page2.LVR.Value);
		}

		[Fact]
		public void SelectorKeepsEachLesionInTheModulesList()
		{
			PrzezciemiaczkoweModule module = new PrzezciemiaczkoweModule();
			DataList list = (DataList)module.Data[PrzezciemiazkoweDataModule.ZMIANY_KEY];
			using (MainForm form = new MainForm(module))
			{
				form.Strony.SelectedIndex = 2;
				form.Show();
				Page3 p = ((PrzezciemiaczkoweControl)module.Control).Page3;
				string[] places = {"płat czołowy", "móżdżek", "wzgórze"};
				for (int i = 0; i < places.Length; i++)
				{
					// Each Dodaj stores the editor into the entry that is shown, appends an empty
					// entry and selects it, so the text typed next belongs to the new entry.
					p.ZmianaSelector.Dodaj.PerformClick();
					p.Zmiana.Lokalizacja.Text = places[i];
					// The sizes are 1, 2 and 3 mm, so the third entry later reads 3.0.
					p.Zmiana.Wielkosc.Value = i + 1;
				}
				// Changing the selection first stores the editor into the third entry, which is
				// how wzgórze and 3 reach the list.
				p.ZmianaSelector.Lista.SelectedIndex = 0;
				Assert.Equal("płat czołowy", p.Zmiana.Lokalizacja.Text);
				p.ZmianaSelector.Lista.SelectedIndex = 1;
				// Removing an entry refills the list and selects the first entry, so the
				// description typed next goes into płat czołowy and module.GetData stores it
				// there.
				p.ZmianaSelector.Usun.PerformClick();
				p.Zmiana.Opis.Text = "torbiel";
				module.GetData();
				// The data still holds the same list object that the selector edited.
				Assert.Same(list, module.Data[PrzezciemiazkoweDataModule.ZMIANY_KEY]);
				Assert.Equal(2, list.Count);
				Assert.Equal("płat czołowy", list[0].GetString(ZmianaOgniskowaDataModule.LOKALIZACJA_KEY));
				Assert.Equal("torbiel", list[0].GetString(ZmianaOgniskowaDataModule.OPIS_KEY));
				Assert.Equal("wzgórze", list[1].GetString(ZmianaOgniskowaDataModule.LOKALIZACJA_KEY));
				Assert.Equal(3.0, list[1].GetDouble(ZmianaOgniskowaDataModule.WIELKOSC_KEY));
			}
		}

		[Fact]
		public void ReportHoldsEveryPartInOrder()
		{
			PrzezciemiaczkoweModule module = new PrzezciemiaczkoweModule();
			PrzezciemiaczkoweControl c = (PrzezciemiaczkoweControl)module.Control;
			module.SetData();
			c.Page1.WiekKalendarzowy.Text = "5 tyg.";
			c.Page1.MasaCiala.Value = 2.4m;
			Option(c.Page2.RogiCzoloweGroup, 2).Checked = true;
			Option(c.Page2.SylwiuszGroup, 2).Checked = true;
			c.Page2.NiedroznySylwiusz.Text = "zwężony";
			Option(c.Page3.ZmianyGroup, 2).Checked = true;
			Option(c.Page3, 2).Checked = true;
			c.Page3.WadaMozgu.Text = "agenezja";
			c.Page3.Zalecenia.Text = "kontrola za 2 tygodnie";
			module.GetData();
			DataList list = (DataList)module.Data[PrzezciemiazkoweDataModule.ZMIANY_KEY];
			string[] places = {"płat czołowy", "móżdżek"};
			foreach (string place in places)
			{
				ZmianaOgniskowaDataModule z = new ZmianaOgniskowaDataModule();
				z.Initialize();
				z[ZmianaOgniskowaDataModule.LOKALIZACJA_KEY] = place;
				z[ZmianaOgniskowaDataModule.WIELKOSC_KEY] = 12.5;
				list.Add(z);
			}
			string report;
			using (Bitmap page = new Bitmap(794, 1123))
			using (Graphics g = Graphics.FromImage(page))
			{
				// Render.ToString returns every written string and line break in order, so the
				// report can be checked as text.
				report = module.Data.FillRender(new Render(g, new Rectangle(60, 60, 674, 1003))).ToString();
			}
			string[] parts = {"Badanie przezciemiączkowe OUN", "Wiek kalendarzowy: 5 tyg.", "Masa ciała: 2.4 kg.",
				"Rogi czołowe: poszerzone. Komory boczne: symetryczne, nieposzerzone. ",
				"Wodociąg Sylwiusza: niedrożny, zwężony. ", "Zmiany ogniskowe: uwidoczniono: ",
				"Zmiana 1. Lokalizacja: płat czołowy, wielkość: 12.5\u00A0mm.",
				"Zmiana 2. Lokalizacja: móżdżek, wielkość: 12.5\u00A0mm.",
				"Stwierdzono cechy: agenezja. ", "Zalecenia: kontrola za 2 tygodnie", "Badanie wykonał: lek. Nowak"};
			// Each part is searched for from the end of the previous match, so the parts must
			// appear in exactly this order. A missing part gives -1, which fails the check.
			int at = 0;
			foreach (string part in parts)
			{
				int found = report.IndexOf(part, at);
				Assert.True(found >= at, "brak \"" + part + "\" w raporcie:\n" + report);
				at = found + part.Length;
			}
		}

		/// <summary>
		/// Long text stays inside the bounds, and after ResetMargin on an empty line the next
		/// text starts at the left edge again.
		/// </summary>
		[Fact]
		public void RenderWrapsInsideBoundsAndResetsMargin()
		{
			Rectangle bounds = new Rectangle(10, 10, 200, 280);
			using (Bitmap page = new Bitmap(300, 300))
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				Render r = new Render(g, bounds);
				// SetMargin puts the margin where "Zmiana 1." ended, so the wrapped lines start
				// there, well to the right of x = 30.
				r.Write("Zmiana 1.");
				r.SetMargin();
				r.Write(" Lokalizacja: płat czołowy lewy, wielkość: 12.5\u00A0mm, torbiel z przegrodami.");
				r.NewLine();
				// NewLine left the line empty, so ResetMargin also moves x back to the left edge
				// at 10.
				r.ResetMargin();
				// Whitens the first line's band, from the top of the page down to 10 plus one line
				// height, so the scan sees only the wrapped lines that start at the margin.
				g.FillRectangle(Brushes.White, 0, 0, 300, 10 + (int)Render.DefaultFont.GetHeight(g));
				int left = 300, right = 0, bottom = 0;
				for (int y = 0; y < 300; y++)
					for (int x = 0; x < 300; x++)
						if (page.GetPixel(x, y).R < 128)
						{
							left = Math.Min(left, x);
							right = Math.Max(right, x);
							bottom = y;
						}
				// The right edge is 10 + 200 = 210.
				Assert.True(right <= bounds.Right, "tekst poza prawą krawędzią: " + right);
				Assert.True(left > 30, "zawinięty wiersz nie zaczyna się przy marginesie: " + left);
				r.Write("Zmiana 2.");
				int second = 300;
				// Scans only below the last dark pixel of the earlier text, so only "Zmiana 2." is
				// measured, and it should start near x = 10.
				for (int y = bottom + 1; y < 300; y++)
					for (int x = 0; x < 300; x++)
						if (page.GetPixel(x, y).R < 128)
							second = Math.Min(second, x);
				Assert.True(second < 15, "po ResetMargin tekst nie wraca do lewej krawędzi: " + second);
			}
		}
	}
}
