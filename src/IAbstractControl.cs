using System.Windows.Forms;

namespace Lormebex
{
	/// <summary>
	/// The control of an exam module: its pages and their titles, paired by position.
	/// </summary>
	public interface IAbstractControl
	{
		Control[] GetPages();
		string[] GetNames();
	}
}
