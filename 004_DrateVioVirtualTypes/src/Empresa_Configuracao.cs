using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Empresa_Configuracao
	{
		public string CertificadoDigitalSenha { get; set; }
		public string ChaveAcessosim { get; set; }
		public string EnderecoServidorProxy { get; set; }
		public bool HasRow { get; set; }
		public string PrazoCteAguardandoProcessarChaveacesso { get; set; }
		public string URLsimConsultasNFe { get; set; }
		public string URLsimConsultasSincrona { get; set; }
		public int UtilizarCertificadoDigitalsimConsulta { get; set; }
		public string SenhaServidorProxy { get; set; }
		public string UsuarioServidorProxy { get; set; }
	}
}
