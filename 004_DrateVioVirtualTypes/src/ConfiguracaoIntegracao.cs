using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// What an integration needs to call an outside web service: its address, certificate, login,
	/// layout version, environment and proxy. The columns of the loaded row that fit no property
	/// are its custom fields (GetCustomFieldValue).
	/// </summary>
	[Serializable]
	public class ConfiguracaoIntegracao : BaseTypes
	{
		public string SerialCertificadoDigital { get; set; }
		public string UrlWebService { get; set; }
		public string Versao { get; set; }
		public DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }
		public DrateVio.Virtual.Types.ConfiguracaoIntegracaoAdministradora_Login Login { get; set; }
		public DrateVio.Virtual.Util.Structs.ProxySettings Proxy { get; set; }
	}
}
