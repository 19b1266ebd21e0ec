/*
 * Identifies a payable by Grupo, Empresa, Filial, Unidade and Sequencia, all plain ints.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ContaAPagar
	{
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int Sequencia { get; set; }
		public int Unidade { get; set; }
	}
}
