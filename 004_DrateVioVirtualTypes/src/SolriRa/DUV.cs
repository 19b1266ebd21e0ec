/*
 * Identifies one document by its numeric key parts: company, branch, group, unit, sequence number,
 * series and number differentiator.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class DUV
	{
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int NumeroSequencia { get; set; }
		public int Unidade { get; set; }
		public int DiferenciadorNumero { get; set; }
		public int Serie { get; set; }
	}
}
