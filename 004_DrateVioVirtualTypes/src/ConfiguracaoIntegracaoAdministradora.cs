using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ConfiguracaoIntegracaoAdministradora
	{
		public bool AtivarResolucao58672019 { get; set; }
		public string SerialCertificadoDigital { get; set; }
		public string UrlWebService { get; set; }
		public string Versao { get; set; }
		public DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }
		public int? IxlaNor { get; set; }
		public DrateVio.Virtual.Types.ConfiguracaoIntegracaoAdministradora_Login Login { get; set; }
	}
}
