using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Whether the instalments of a contract reached its administrator (pagamentoeletronicofrete.situacaoenviodadosparcelas).</summary>
	public enum SituacaoEnvioDadosParcelas
	{
		NaoEnviado = 0,
		Enviado = 1,
		EnviadoComPendencia = 2
	}
}
