using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de estado_configuracao que um Select de BLL pode pedir (AddColumn).</summary>
	public enum Estado_Configuracao
	{
		CompactararquivoloteNFe
	}
}
