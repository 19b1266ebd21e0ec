/*
 * A state with an optional IBGE code and its abbreviation, mapped to column uf.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Estado
	{
		public int? CodigoIBGE { get; set; }
		[AtributoCampo(NomeCampo = "uf")]
		public string Sigla { get; set; }
	}
}
