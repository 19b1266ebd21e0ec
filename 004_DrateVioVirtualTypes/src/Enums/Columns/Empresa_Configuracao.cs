using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de empresa_configuracao que um Select de BLL.Empresa_Configuracao pode pedir (AddColumn).</summary>
	public enum Empresa_Configuracao
	{
		EnderecoServidorProxy,
		NumeroSerialCertificadoDigital,
		PortaServidorProxy,
		PrazoCteAguardandoProcessarChaveacesso,
		SenhaServidorProxy,
		UsuarioServidorProxy
	}
}
