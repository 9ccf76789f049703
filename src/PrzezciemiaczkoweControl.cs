/*
 * Hosts the three pages of the examination in one user control. It hands the pages out in a fixed
 * order with a tab title for each, and it connects the third page's list selector to the list of
 * entries stored under ZMIANY_KEY.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Lormebex.Przezciemiaczkowe
{
	public class PrzezciemiaczkoweControl : UserControl, IAbstractControl,IDataControl
	{
		private System.ComponentModel.Container components = null;
		public Page1 Page1;
		public Page2 Page2;
        public Page3 Page3;

		public PrzezciemiaczkoweControl()
		{
			InitializeComponent();
            Page1 = new Page1();
            Page2 = new Page2();
            Page3 = new Page3();

		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container();
		}
		
		#region IAbstractControl Members

		public Control[] GetPages()
		{
			// The order here must match GetNames: index 0 pairs with "Dane badania", index 1 with
			// the first USG title and index 2 with the second.
			Control[] pages = {Page1, Page2, Page3};
			return pages;
		}

		public string[] GetNames()
		{
			string[] names = {"Dane badania", "USG przezciemiączkowe I", "USG przezciemiączkowe II"};
			return names;
		}
		#endregion
		#region IDataControl Members

		public void ConnectData(AbstractDataModule data)
		{
			// The cast requires the value under ZMIANY_KEY to be a DataList.
			// PrzezciemiazkoweDataModule.Initialize stores one there, built for
			// ZmianaOgniskowaDataModule items, the same type passed here.
			Page3.ZmianaSelector.Connect(Page3.Zmiana, typeof(ZmianaOgniskowaDataModule),
				data, (DataList)data[PrzezciemiazkoweDataModule.ZMIANY_KEY]);
		}
		#endregion
	}
}
