namespace Lormebex
{
	/// <summary>
	/// The user signed in to the program.
	/// </summary>
	public class User
	{
		public static User Current;
		public string Podpis;

		public User(string podpis)
		{
			Podpis = podpis;
		}
	}
}
