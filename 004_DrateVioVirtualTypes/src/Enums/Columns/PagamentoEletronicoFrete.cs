using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de pagamentoeletronicofrete que um Select de BLL.PagamentoEletronicoFrete pode pedir (AddColumn).</summary>
	public enum PagamentoEletronicoFrete
	{
		Integracao
	}
}
