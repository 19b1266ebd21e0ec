using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de servicovirtualcontingencia_servico que um Select de BLL pode pedir (AddColumn).</summary>
	public enum ServicoVirtualContingencia_Servico
	{
		Codigo,
		URLWebServiceDocumentoEletronicoHomologacao,
		URLWebServiceDocumentoEletronicoProducao
	}
}
