using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de unidade_parametro que um Select de BLL.Unidade_Parametro pode pedir (AddColumn).</summary>
	public enum Unidade_Parametro
	{
		ContingenciaDocumentoEletronico,
		DiferenciadorNumeroPadrao,
		EmitirDocumentoEletronico,
		ModalidadeContingenciaProducao
	}
}
