/*
 * Builds the main window from a module: each page that the module's control returns goes into its
 * own tab, titled by the name at the same position, and a print button is docked below the tabs.
 * The constructor wires the control to the data when the control accepts it, then shows the data
 * on the pages. The button reads the pages back into the data and draws the report on a bitmap
 * page that opens in a separate window. Closing the form disposes the module, which disposes its
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lormebex.Printing;

namespace Lormebex
{
	/// <summary>
	/// The main window: one tab for each page of the module, and the report.
	/// </summary>
	public class MainForm : Form
	{
		public TabControl Strony;
		private AbstractModule module;

		public MainForm(AbstractModule module)
		{
			this.module = module;
			Text = module.ToString();
			Size = new Size(1000, 720);
			Strony = new TabControl();
			Strony.Dock = DockStyle.Fill;
			Control[] pages = module.Control.GetPages();
			string[] names = module.Control.GetNames();
			// Names are read by the pages' positions, so the names array must be at least as long
			// as the pages array.
			for (int i = 0; i < pages.Length; i++)
			{
				TabPage t = new TabPage(names[i]);
				pages[i].Dock = DockStyle.Fill;
				t.Controls.Add(pages[i]);
				Strony.TabPages.Add(t);
			}
			Button wydruk = new Button();
			wydruk.Text = "Wydruk";
			wydruk.Dock = DockStyle.Bottom;
			wydruk.Click += new EventHandler(Wydruk_Click);
			Controls.Add(Strony);
			Controls.Add(wydruk);
			// A control that does not implement IDataControl is shown without being wired.
			IDataControl d = module.Control as IDataControl;
			if (d != null)
				d.ConnectData(module.Data);
			module.SetData();
			FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
		}

		/// <summary>
		/// Stand-in for the printer: the report's A4 page is shown in a window.
		/// </summary>
		private void Wydruk_Click(object sender, EventArgs e)
		{
			// Reads the pages into the data first, so the report includes every edit made since
			// the last SetData.
			module.GetData();
			Bitmap page = new Bitmap(794, 1123);
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				// The rectangle leaves 60 pixels on every side of the page: 60 + 674 + 60 = 794
				// wide, and 60 + 1003 + 60 = 1123 high.
				module.Data.FillRender(new Render(g, new Rectangle(60, 60, 674, 1003)));
			}
			Form preview = new Form();
			preview.Text = module.ToString();
			preview.AutoScroll = true;
			preview.Size = new Size(840, 720);
			PictureBox p = new PictureBox();
			p.Image = page;
			p.SizeMode = PictureBoxSizeMode.AutoSize;
			preview.Controls.Add(p);
			// The preview is modeless and owned by this form, and each click opens a new preview.
			preview.Show(this);
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The module disposes its control when that control is IDisposable.
			module.Dispose();
		}
	}
}
