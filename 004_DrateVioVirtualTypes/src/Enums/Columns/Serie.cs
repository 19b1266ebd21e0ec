using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de serie que um Select de BLL.Serie pode pedir (AddColumn).</summary>
	public enum Serie
	{
		Sigla
	}
}
