using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Conhecimento_NotaFiscal
	{
		public string ChaveAcessoNFe { get; set; }
		public int EmissaoEletronica { get; set; }
	}
}
