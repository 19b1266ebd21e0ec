using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>Se a configuração pede a pesquisa do veículo na gerenciadora (Configuracao.UtilizarPesquisaVeiculo).</summary>
	public enum PesquisaVeiculo
	{
		UtilizarPesquisa = 1
	}
}
