/*
 * Ties the examination's control to its data module. The constructor builds both and initializes
 * the data, and GetData and SetData hand the same three pages, in the same order, to the data
 * module.
 */
using System.Windows.Forms;

namespace Lormebex.Przezciemiaczkowe
{
	public class PrzezciemiaczkoweModule : AbstractModule
	{
		public PrzezciemiaczkoweModule()
		{
			this.Control = new PrzezciemiaczkoweControl();
			Data = new PrzezciemiazkoweDataModule();
			Data.Initialize();
		}

		#region AbstractModule Members

		public override void GetData()
		{
			PrzezciemiaczkoweControl c = (PrzezciemiaczkoweControl)control;
			data.GetData(new Control[] {c.Page1, c.Page2, c.Page3});
		}

		public override void SetData()
		{
            PrzezciemiaczkoweControl c = (PrzezciemiaczkoweControl)control;
			data.SetData(new Control[] {c.Page1, c.Page2, c.Page3});
		}
		#endregion
		public override string ToString()
		{
			return "Badanie przezciemiączkowe OUN";
		}
		
		public override void Dispose(bool disposing) {
			try {
				// Only the first child of the control is disposed here. The data reference is then
				// cleared, and base disposal runs in finally even if this step throws.
				if ((((Control)control).Controls != null) && (((Control)control).Controls.Count > 0)) {
					((Control)control).Controls[0].Dispose();
				}
				data = null;
			} finally {
				base.Dispose(disposing);
			}
		}
	}
}
