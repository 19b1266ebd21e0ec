using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// Resultado de uma chamada à gerenciadora de risco devolvido pelo web service SolriRa
	/// (RetornoWS*.SituacaoEnvio): Sucesso quando a gerenciadora aceitou, Falha quando rejeitou
	/// ou a chamada não chegou a ela. Um retorno novo é Sucesso: as integrações só marcam a Falha.
	/// </summary>
	public enum SituacaoEnvio
	{
		Sucesso = 0,
		Falha = 1
	}
}
