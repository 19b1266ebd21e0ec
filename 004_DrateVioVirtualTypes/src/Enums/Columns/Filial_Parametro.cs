using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de filial_parametro que um Select de BLL.Filial_Parametro pode pedir (AddColumn).</summary>
	public enum Filial_Parametro
	{
		Chavecomunicacaonfse,
		iBuscarMDeDocumentoEmitidoConta
	}
}
