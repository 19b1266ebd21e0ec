/*
 * The values skip 1, and Erro is 0, the default of this enum.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
	public enum SituacaoProcessamento
	{
		Erro = 0,
		OcorreuErro = 2,
		OperacaoRealizadaComSucesso = 3,
		RetornoInvalido = 4,
		RetornoProcessado = 5,
		Sucesso = 6
	}
}
