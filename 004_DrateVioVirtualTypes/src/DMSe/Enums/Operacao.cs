/*
 * Numbers the DMS-e operations from 1 (Consulta) to 6 (TransmitirLote), with no zero member.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe.Enums
{
	public enum Operacao
	{
		Consulta = 1,
		EnvioLote = 2,
		EnvioLoteRPS = 3,
		ObterCriticas = 4,
		SolicitacaoGuia = 5,
		TransmitirLote = 6
	}
}
