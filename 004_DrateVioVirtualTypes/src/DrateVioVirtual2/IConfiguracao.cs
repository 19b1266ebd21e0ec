using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	/// <summary>
	/// What a fiscal document service needs to reach the authority: the environment, the web
	/// service address, the layout version and the certificate. Services.DrateVioVirtual2.Configuracao
	/// and Services.Gnre.Configuracao implement it over their ConfiguracaoIntegracao members.
	/// </summary>
	public interface IConfiguracao
	{
		DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }
		String UrlWebService { get; set; }
		String Versao { get; set; }
		String SerialCertificadoDigital { get; set; }
	}
}
