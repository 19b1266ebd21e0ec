/*
 * Runs from 1 to 14 with no 0 member, so a property that was never set holds an unnamed value.
 * SetMensagem sets Erro.
 */
using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Enums
{
	public enum SituacaoProcessamento
	{
		Exception = 1,
		Autorizado = 2,
		CancelarNotaEmProcessamento = 3,
		Erro = 4,
		ErroNoProcessamento = 5,
		ErroSistema = 6,
		FalhaRetornoProcessamento = 7,
		HouveFalha = 8,
		Pendente = 9,
		ProcessadoComErro = 10,
		RetornoErro = 11,
		Sucesso = 12,
		SucessoSemRetornoWS = 13,
		RejeitadoProcessamento = 14
	}
}
