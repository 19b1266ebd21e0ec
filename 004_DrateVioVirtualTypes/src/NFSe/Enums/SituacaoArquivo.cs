using System;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
	/// <summary>The NFS-e situation of a service invoice (notafiscalservico.situacaonfse).</summary>
	public enum SituacaoArquivo
	{
		Pendente = 0,
		Processada = 2,
		ProcessadaCorrecao = 3,
		AguardandoCancelamento = 4,
		Cancelada = 5,
		Erro = 6,
		IntegradoraRetornouSucesso = 7
	}
}
