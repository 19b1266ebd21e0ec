using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de documentoeletronicocancelamento que um Select de BLL pode pedir (AddColumn).</summary>
	public enum DocumentoEletronicoCancelamento
	{
		Justificativa,
		NumeroProtocolo
	}
}
