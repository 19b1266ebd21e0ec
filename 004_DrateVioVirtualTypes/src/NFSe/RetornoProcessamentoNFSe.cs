/*
 * Plain carrier for the status of one processed NFSe: identifying numbers, both keys, the reason
 * returned and a CodigoStatusG2KA code that holds the enum's 0 value until set.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class RetornoProcessamentoNFSe
	{
		public string ChaveNFSe { get; set; }
		public string ChaveRPS { get; set; }
		public int DiferenciadorNumero { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public string MotivoRetorno { get; set; }
		public int NumeroSequencia { get; set; }
		public int Serie { get; set; }
		public int Unidade { get; set; }
		public DrateVio.Virtual.Types.NFSe.Enums.CodigoStatusG2KA CodigoStatus { get; set; }
	}
}
