/*
 * One row of a DMS-e declaration query: Grupo, Empresa, Filial and Sequencia ints,
 * Inscricaomunicipalfilial, Anoapuracao and Mesapuracao as strings, and a long Numerolote.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe
{
	[Serializable]
	public class DMSeSelect1Retorno
	{
		public string Anoapuracao { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public string Inscricaomunicipalfilial { get; set; }
		public string Mesapuracao { get; set; }
		public long Numerolote { get; set; }
		public int Sequencia { get; set; }
	}
}
