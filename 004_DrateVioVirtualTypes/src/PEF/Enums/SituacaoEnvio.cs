/*
 * Numbered 0 to 38 without gaps; a value outside that range can still arrive through a cast and
 * matches no member.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Outcome of a call to a freight payment administrator, as RetornoWSDrateVio carries it.</summary>
	public enum SituacaoEnvio
	{
		/// <summary>
		/// Sucesso is 0, the type's default, so a field of this type that was never assigned reads
		/// as Sucesso rather than as any failure.
		/// </summary>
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
		Encerrado = 13,
		Realizada = 14,
		NaoRealizada = 15,
		Aceito = 16,
		EnvioOkAguardandoProcessamento = 17,
		EnvioRetornado = 18,
		ErroProcessamento = 19,
		FalhaEnvio = 20,
		Integrado = 21,
		OK = 22,
		ProcessadaComErro = 23,
		Recusado = 24,
		Rejeitado = 25,
		VeiculoCadastrado = 26,
		NaoEnviado = 27,
		Enviado = 28,
		Aberto = 29,
		SucessoProcessamento = 30,
		Inconsistencia = 31,
		Envio = 32,
		Autorizado = 33,
		NaoAutorizada = 34,
		Dratevio = 35,
		StatusOK = 36,
		RetornoSucesso = 37,
		ErroEnvio = 38
	}
}
