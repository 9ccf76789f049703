using System.Windows.Forms;

namespace Lormebex
{
	/// <summary>
	/// Adds labelled fields to a page whose controls lay themselves out, one under another.
	/// </summary>
	public static class PageFields
	{
		public const int FieldWidth = 280;

		/// <summary>
		/// A GroupBox titled with the finding, holding only its options' RadioButtons, stacked in
		/// the order of their numbers.
		/// </summary>
		public static GroupBox AddGroup(Control page, string title, params string[] options)
		{
			GroupBox g = new GroupBox();
			g.Text = title;
			g.Width = FieldWidth;
			g.Height = 26 + options.Length * 22;
			for (int i = 0; i < options.Length; i++)
			{
				RadioButton r = new RadioButton();
				r.Text = options[i];
				r.SetBounds(10, 18 + i * 22, FieldWidth - 20, 22);
				g.Controls.Add(r);
			}
			page.Controls.Add(g);
			return g;
		}

		public static RadioButton AddRadio(Control page, string text)
		{
			RadioButton r = new RadioButton();
			r.Text = text;
			r.Width = FieldWidth;
			page.Controls.Add(r);
			return r;
		}

		public static TextBox AddText(Control page, string label, bool multiline)
		{
			TextBox t = new TextBox();
			t.Multiline = multiline;
			if (multiline)
				t.Height = 60;
			return (TextBox)Add(page, label, t);
		}

		public static NumericUpDown AddNumber(Control page, string label)
		{
			NumericUpDown n = new NumericUpDown();
			n.DecimalPlaces = 2;
			n.Maximum = 1000;
			return (NumericUpDown)Add(page, label, n);
		}

		/// <summary>
		/// Adds the field under its label.
		/// </summary>
		public static Control Add(Control page, string label, Control field)
		{
			Label l = new Label();
			l.Text = label;
			l.AutoSize = true;
			page.Controls.Add(l);
			field.Width = FieldWidth;
			page.Controls.Add(field);
			return field;
		}
	}
}
