using System;
using System.Windows.Forms;

namespace Lormebex
{
	/// <summary>
	/// Lists the entries of a DataList, numbered from 1, and shows the selected one in its editor.
	/// The list edited is the one stored in the data module, never a copy.
	/// </summary>
	public class DataListSelector : UserControl
	{
		public ListBox Lista;
		public Button Dodaj;
		public Button Usun;
		private Control editor;
		private Type type;
		private DataList list;
		private AbstractDataModule shown;

		public DataListSelector()
		{
			Size = new System.Drawing.Size(PageFields.FieldWidth, 110);
			Lista = new ListBox();
			Lista.SetBounds(0, 0, PageFields.FieldWidth - 90, 110);
			Lista.SelectedIndexChanged += new EventHandler(Lista_SelectedIndexChanged);
			Dodaj = new Button();
			Dodaj.Text = "Dodaj";
			Dodaj.SetBounds(PageFields.FieldWidth - 80, 0, 80, 25);
			Dodaj.Click += new EventHandler(Dodaj_Click);
			Usun = new Button();
			Usun.Text = "Usuń";
			Usun.SetBounds(PageFields.FieldWidth - 80, 30, 80, 25);
			Usun.Click += new EventHandler(Usun_Click);
			Controls.Add(Lista);
			Controls.Add(Dodaj);
			Controls.Add(Usun);
		}

		public void Connect(Control editor, Type type, AbstractDataModule data, DataList list)
		{
			this.editor = editor;
			this.type = type;
			this.list = list;
			Fill(0);
		}

		/// <summary>
		/// Stores the editor into the entry it shows.
		/// </summary>
		public void GetData()
		{
			if (shown != null)
				shown.GetDataMap(editor).Get();
		}

		/// <summary>
		/// Lists the entries anew and selects the one at index, if there is one.
		/// </summary>
		private void Fill(int index)
		{
			shown = null;
			Lista.Items.Clear();
			for (int nr = 1; nr <= list.Count; nr++)
				Lista.Items.Add("Zmiana " + nr.ToString());
			if (index < list.Count)
				Lista.SelectedIndex = index;
		}

		private void Lista_SelectedIndexChanged(object sender, EventArgs e)
		{
			GetData();
			shown = Lista.SelectedIndex < 0 ? null : list[Lista.SelectedIndex];
			if (shown != null)
				shown.GetDataMap(editor).Set();
		}

		private void Dodaj_Click(object sender, EventArgs e)
		{
			GetData();
			AbstractDataModule entry = (AbstractDataModule)Activator.CreateInstance(type);
			entry.Initialize();
			list.Add(entry);
			Fill(list.Count - 1);
		}

		private void Usun_Click(object sender, EventArgs e)
		{
			if (Lista.SelectedIndex < 0)
				return;
			list.RemoveAt(Lista.SelectedIndex);
			Fill(0);
		}
	}
}
