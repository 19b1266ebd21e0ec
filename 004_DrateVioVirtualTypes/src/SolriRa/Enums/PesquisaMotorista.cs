using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>Se a configuração pede a pesquisa do motorista na gerenciadora (Configuracao.UtilizarPesquisaMotorista).</summary>
	public enum PesquisaMotorista
	{
		UtilizarPesquisa = 1
	}
}
