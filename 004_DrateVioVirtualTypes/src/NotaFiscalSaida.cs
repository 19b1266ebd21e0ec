using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class NotaFiscalSaida
	{
		public string ChaveAcessoNFe { get; set; }
		public string CnpjCpfCodigo { get; set; }
		public bool HasRow { get; set; }
		public int Numero { get; set; }
	}
}
