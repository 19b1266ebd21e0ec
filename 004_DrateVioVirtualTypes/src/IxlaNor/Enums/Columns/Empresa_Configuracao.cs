using System;

namespace DrateVio.Virtual.Types.IxlaNor.Enums.Columns
{
	/// <summary>Colunas de empresa_configuracao (IxlaNor) que um Select de BLL.IxlaNor pode pedir (AddColumn).</summary>
	public enum Empresa_Configuracao
	{
		EnderecoServidorProxy,
		NumeroSerialCertificadoDigital,
		PortaServidorProxy,
		SenhaServidorProxy,
		UsuarioServidorProxy
	}
}
