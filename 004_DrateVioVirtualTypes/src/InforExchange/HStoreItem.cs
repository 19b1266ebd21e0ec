using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	/// <summary>
	/// A key of a PostgreSQL hstore value and its value.
	/// </summary>
	[Serializable]
	public class HStoreItem
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}
}
