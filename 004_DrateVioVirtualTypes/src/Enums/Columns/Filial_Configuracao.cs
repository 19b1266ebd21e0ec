using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de filial (configurações) que um Select de BLL.Filial_Configuracao pode pedir (AddColumn).</summary>
	public enum Filial_Configuracao
	{
		DiretorioRetornoNFSe
	}
}
