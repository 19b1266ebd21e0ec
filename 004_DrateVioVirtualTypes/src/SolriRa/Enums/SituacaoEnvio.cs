using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// Resultado de uma chamada à gerenciadora de risco devolvido pelo web service SolriRa
	/// (RetornoWS*.SituacaoEnvio): Sucesso quando a gerenciadora aceitou, Falha quando rejeitou
	/// ou a chamada não chegou a ela.
	/// </summary>
	public enum SituacaoEnvio
	{
		Falha = 0,
		Sucesso = 1
	}
}
