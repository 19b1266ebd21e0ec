using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Whether the trip data of a contract reached its administrator (pagamentoeletronicofrete.situacaoenviodadosviagem).</summary>
	public enum SituacaoEnvioDadosViagem
	{
		NaoEnviado = 0,
		Enviado = 1,
		EnviadoComPendencia = 2
	}
}
