using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// Situação do pré-gerenciamento de risco (pré-SM) de um gerenciamento de risco
	/// (gerenciamentorisco.situacaopregerenciamentorisco): vigente até ser efetivado em SM,
	/// cancelado, em atraso, ou recusado pela gerenciadora por já haver outro.
	/// </summary>
	public enum SituacaoPreGerenciamentoRisco
	{
		Vigente = 1,
		ConcluidoAguardandoSolicitaoMonitoramento = 2,
		Atraso = 3,
		Cancelado = 4,
		EnvioCanceladoPorEnvioDuplicado = 5
	}
}
