using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de documentoeletronicocontingencia que um Select de BLL pode pedir (AddColumn).</summary>
	public enum DocumentoEletronicoContingencia
	{
		ServicoVirtualContingencia,
		dt_inc
	}
}
