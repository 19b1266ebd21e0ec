using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Conhecimento
	{
		public string ChaveAcessoCTe { get; set; }
		public string CnpjCpfCodigoTomadorServico { get; set; }
		public string Consignatario { get; set; }
		public string Destinatario { get; set; }
		public int Empresa { get; set; }
		public string Expedidor { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public int Numero { get; set; }
		public string QrCodeCTe { get; set; }
		public string Recebedor { get; set; }
		public string Remetente { get; set; }
		public int TomadorServico { get; set; }
		public string UfColeta { get; set; }
		public int ValorICMSOutraUF { get; set; }
		public string Veiculo { get; set; }
	}
}
