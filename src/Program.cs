using System;
using System.Windows.Forms;

using Lormebex.Przezciemiaczkowe;

namespace Lormebex
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			// Stand-in for the program's sign-in: the signed-in user is the system user, and
			// the name is the signature.
			User.Current = new User(Environment.UserName);
			Application.Run(new MainForm(new PrzezciemiaczkoweModule()));
		}
	}
}
