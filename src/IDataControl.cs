namespace Lormebex
{
	/// <summary>
	/// A control that must be wired to its module's data before the data is shown.
	/// </summary>
	public interface IDataControl
	{
		void ConnectData(AbstractDataModule data);
	}
}
