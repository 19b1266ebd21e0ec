using System;

namespace DrateVio.Virtual.Types.DMSe.Enums
{
	/// <summary>Situação de um lote de DMS-e no município, gravada nas declarações do lote (dmsdeclaracao.situacaodmse).</summary>
	public enum SituacaoLoteDmse
	{
		Pendente = 0,
		AguardandoProcessamento = 1,
		EnviadoAguardandoRetorno = 2,
		EmProcessamento = 3,
		Processado = 4,
		Autorizado = 5,
		DocumentosInconsistentes = 6,
		CriticadoRejeitado = 7,
		Inconsistente = 8,
		Rejeitado = 9,
		Recusado = 10,
		ClienteException = 11
	}
}
