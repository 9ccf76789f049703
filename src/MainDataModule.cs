using Lormebex.Printing;

namespace Lormebex
{
	/// <summary>
	/// The data module of a whole exam: the report starts with the exam's name and its data.
	/// </summary>
	public abstract class MainDataModule : AbstractDataModule
	{
		public abstract string NazwaBadania();

		public virtual Render PoDanychOsobowych(Render render)
		{
			return render;
		}

		public override Render FillRender(Render render)
		{
			render.Font(Render.DefaultBoldFont);
			render.Write(NazwaBadania());
			render.Font(Render.DefaultFont);
			render.NewLine();
			return PoDanychOsobowych(render);
		}
	}
}
