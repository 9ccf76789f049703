using System;

namespace Lormebex
{
	/// <summary>
	/// An exam module: its control with the pages and its data module.
	/// </summary>
	public abstract class AbstractModule : IDisposable
	{
		protected IAbstractControl control;
		protected AbstractDataModule data;

		public IAbstractControl Control
		{
			get { return control; }
			set { control = value; }
		}

		public AbstractDataModule Data
		{
			get { return data; }
			set { data = value; }
		}

		/// <summary>
		/// Reads the pages into the data module.
		/// </summary>
		public abstract void GetData();

		/// <summary>
		/// Shows the data module's values on the pages.
		/// </summary>
		public abstract void SetData();

		public void Dispose()
		{
			Dispose(true);
		}

		public virtual void Dispose(bool disposing)
		{
			IDisposable d = control as IDisposable;
			if (disposing && d != null)
			{
				d.Dispose();
			}
		}
	}
}
