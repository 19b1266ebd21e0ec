/*
 * Keeps web service and certificate settings as plain auto-properties with no AtributoCampo and no
 * change notifications, unlike its sibling BaseTypes entities.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class AdministradoraPEF_Configuracao : BaseTypes
	{
		public string NumeroSerialCertificadoDigital { get; set; }
		public string NumeroSerialCertificadoDigitalValePedagio { get; set; }
		public string SenhaWebServiceValePedagio { get; set; }
		public string UsuarioWebServiceValePedagio { get; set; }
		public string SenhaWebService { get; set; }
		public string UsuarioWebService { get; set; }
		public string Versao { get; set; }
	}
}
