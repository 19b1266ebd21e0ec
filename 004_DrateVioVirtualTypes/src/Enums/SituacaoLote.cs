using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>Situação de um lote de documentos eletrônicos (documentoeletronicolote.situacao).</summary>
	public enum SituacaoLote
	{
		Pendente = 1,
		Enviado = 2,
		Concluido = 3,
		Rejeitado = 4
	}
}
