using System;

namespace DrateVio.Virtual.Types.IxlaNor.Enums.Columns
{
	/// <summary>Colunas de ixlanor.manifestoeletronico_parametro (IxlaNor) que um Select de BLL.IxlaNor pode pedir (AddColumn).</summary>
	public enum ManifestoEletronico_Parametro
	{
		ContingenciaDocumentoEletronico,
		DiferenciadorNumeroPadrao,
		EmitirDocumentoEletronico,
		ModalidadeContingencia
	}
}
