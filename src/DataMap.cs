using System;
using System.Collections;
using System.Windows.Forms;

namespace Lormebex
{
	/// <summary>
	/// Binds data keys to the controls of one page. Get reads the controls into the data, Set
	/// writes the data into the controls.
	/// </summary>
	public class DataMap
	{
		private AbstractDataModule data;
		private ArrayList entries = new ArrayList();

		private class Entry
		{
			public string Key;
			public Control Control;
			public Type Type;
			public Control Editor;
		}

		public DataMap(AbstractDataModule data)
		{
			this.data = data;
		}

		public void Register(string key, Control control, Type type)
		{
			Register(key, control, type, null);
		}

		/// <summary>
		/// With an editor, the key holds a DataList of entries of the type, listed by the
		/// DataListSelector given as the control.
		/// </summary>
		public void Register(string key, Control control, Type type, Control editor)
		{
			Entry e = new Entry();
			e.Key = key;
			e.Control = control;
			e.Type = type;
			e.Editor = editor;
			entries.Add(e);
		}

		public void Get()
		{
			foreach (Entry e in entries)
			{
				if (e.Editor != null)
					((DataListSelector)e.Control).GetData();
				else if (e.Type == typeof(double))
					data[e.Key] = (double)((NumericUpDown)e.Control).Value;
				else if (e.Type == typeof(RadioButton))
					data[e.Key] = Checked(e.Control);
				else
					data[e.Key] = e.Control.Text;
			}
		}

		public void Set()
		{
			foreach (Entry e in entries)
			{
				if (e.Editor != null)
					((DataListSelector)e.Control).Connect(e.Editor, e.Type, data, (DataList)data[e.Key]);
				else if (e.Type == typeof(double))
					((NumericUpDown)e.Control).Value = (decimal)data.GetDouble(e.Key);
				else if (e.Type == typeof(RadioButton))
					Check(e.Control, data.GetInt(e.Key));
				else
					e.Control.Text = data.GetString(e.Key);
			}
		}

		/// <summary>
		/// The 1-based number of the checked RadioButton among the control's direct children,
		/// 0 when none is checked.
		/// </summary>
		private static int Checked(Control control)
		{
			int nr = 0;
			foreach (Control c in control.Controls)
			{
				RadioButton r = c as RadioButton;
				if (r == null)
					continue;
				nr++;
				if (r.Checked)
					return nr;
			}
			return 0;
		}

		private static void Check(Control control, int option)
		{
			int nr = 0;
			foreach (Control c in control.Controls)
			{
				RadioButton r = c as RadioButton;
				if (r != null)
					r.Checked = (++nr == option);
			}
		}
	}
}
