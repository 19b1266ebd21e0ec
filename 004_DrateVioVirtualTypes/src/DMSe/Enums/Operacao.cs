using System;

namespace DrateVio.Virtual.Types.DMSe.Enums
{
	public enum Operacao
	{
		Consulta,
		EnvioLote,
		EnvioLoteRPS,
		ObterCriticas,
		SolicitacaoGuia,
		TransmitirLote
	}
}
