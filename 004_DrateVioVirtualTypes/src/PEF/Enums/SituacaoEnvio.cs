using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Outcome of a call to a freight payment administrator, as RetornoWSDrateVio carries it.</summary>
	public enum SituacaoEnvio
	{
		Sucesso = 0,
		Falha = 1,
		ERRO = 2,
		ErroGenerico = 3,
		EmProcessamento = 4,
		Problema = 5,
		Nao = 6,
		Sim = 7,
		Processado = 8,
		FalhaProcessamento = 9,
		Aprovado = 10,
		NaoAprovado = 11,
		Cancelado = 12,
		Encerrado = 13
	}
}
