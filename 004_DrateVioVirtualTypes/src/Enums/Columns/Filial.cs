using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de filial que um Select de BLL pode pedir (AddColumn).</summary>
	public enum Filial
	{
		Cnpj,
		Uf
	}
}
