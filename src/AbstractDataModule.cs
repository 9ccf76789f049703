using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

using Lormebex.Printing;

namespace Lormebex
{
	/// <summary>
	/// Keeps a module's values under string keys, binds them to its pages and writes them into
	/// the report.
	/// </summary>
	public abstract class AbstractDataModule
	{
		public static readonly CultureInfo INV = CultureInfo.InvariantCulture;
		protected string name;
		private Hashtable values = new Hashtable();

		public object this[string key]
		{
			get { return values[key]; }
			set { values[key] = value; }
		}

		public string GetString(string key)
		{
			return Convert.ToString(values[key], INV);
		}

		public double GetDouble(string key)
		{
			return Convert.ToDouble(values[key], INV);
		}

		public int GetInt(string key)
		{
			return Convert.ToInt32(values[key], INV);
		}

		/// <summary>
		/// True when the value is empty or only blanks.
		/// </summary>
		public bool EmptyVal(string key)
		{
			return GetString(key).Trim().Length == 0;
		}

		public virtual void Initialize()
		{
			values.Clear();
		}

		public abstract DataMap GetDataMap(Control control);

		public virtual void GetData(Control control)
		{
		}

		public virtual void SetData(Control control)
		{
		}

		public void GetData(Control[] controls)
		{
			foreach (Control c in controls)
			{
				GetData(c);
			}
		}

		public void SetData(Control[] controls)
		{
			foreach (Control c in controls)
			{
				SetData(c);
			}
		}

		public abstract Render FillRender(Render render);
	}
}
