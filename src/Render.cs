using System;
using System.Drawing;
using System.Text;

namespace Lormebex.Printing
{
	/// <summary>
	/// Lays the report out word by word within a rectangle of a page, wrapping lines at its right
	/// edge.
	/// </summary>
	public class Render
	{
		public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10);
		public static readonly Font DefaultBoldFont = new Font(DefaultFont, FontStyle.Bold);
		public static readonly Font DefaultUnderlineFont = new Font(DefaultFont, FontStyle.Underline);

		private Graphics graphics;
		private Rectangle bounds;
		private StringFormat format;
		private Font font = DefaultFont;
		private float x;
		private float y;
		private float margin;
		private bool lineEmpty = true;
		private StringBuilder text = new StringBuilder();

		public Render(Graphics graphics, Rectangle bounds)
		{
			this.graphics = graphics;
			this.bounds = bounds;
			format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			x = margin = bounds.Left;
			y = bounds.Top;
		}

		public void Font(Font font)
		{
			this.font = font;
		}

		/// <summary>
		/// Each word is drawn with the spaces after it; a word that would cross the right edge
		/// starts the next line at the margin.
		/// </summary>
		public void Write(string text)
		{
			int i = 0;
			while (i < text.Length)
			{
				int start = i;
				while (i < text.Length && text[i] != ' ')
					i++;
				float word = Measure(text.Substring(start, i - start));
				while (i < text.Length && text[i] == ' ')
					i++;
				string part = text.Substring(start, i - start);
				if (x + word > bounds.Right && x > margin)
				{
					x = margin;
					y += font.GetHeight(graphics);
				}
				graphics.DrawString(part, font, Brushes.Black, x, y, format);
				x += Measure(part);
				lineEmpty = false;
			}
			this.text.Append(text);
		}

		public void NewLine()
		{
			x = margin;
			y += font.GetHeight(graphics);
			lineEmpty = true;
			text.Append(Environment.NewLine);
		}

		/// <summary>
		/// Later lines start under the current position.
		/// </summary>
		public void SetMargin()
		{
			margin = x;
		}

		public void ResetMargin()
		{
			margin = bounds.Left;
			if (lineEmpty)
				x = margin;
		}

		private float Measure(string part)
		{
			return graphics.MeasureString(part, font, PointF.Empty, format).Width;
		}

		public override string ToString()
		{
			return text.ToString();
		}
	}
}
