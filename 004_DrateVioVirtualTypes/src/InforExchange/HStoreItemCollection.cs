using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.InforExchange
{
	/// <summary>
	/// The pairs of a PostgreSQL hstore value, each key with its value.
	/// </summary>
	[Serializable]
	public class HStoreItemCollection : List<HStoreItem>
	{
		/// <summary>The pair of key pChave; null when the hstore has no such key.</summary>
		public HStoreItem Item(string pChave)
		{
			return this.Find(i => i.Key == pChave);
		}
	}
}
