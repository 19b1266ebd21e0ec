/*
 * Identifies a declaration by empresa, filial, grupo and sequencia. Numeroprotocolo stays null
 * until a protocol number is set.
 */
using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class DmsDeclaracao
	{
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int Sequencia { get; set; }
		public long? Numeroprotocolo { get; set; }
	}
}
