using System;
using System.Collections;

namespace Lormebex
{
	/// <summary>
	/// A list of data modules of one type, such as the focal lesions of an exam.
	/// </summary>
	public class DataList : CollectionBase
	{
		private Type type;

		public DataList(Type type)
		{
			this.type = type;
		}

		public AbstractDataModule this[int index]
		{
			get { return (AbstractDataModule)List[index]; }
		}

		public int Add(AbstractDataModule entry)
		{
			return List.Add(entry);
		}

		protected override void OnValidate(object value)
		{
			if (!type.IsInstanceOfType(value))
			{
				throw new ArgumentException("Lista przyjmuje tylko " + type.Name + ".");
			}
		}
	}
}
