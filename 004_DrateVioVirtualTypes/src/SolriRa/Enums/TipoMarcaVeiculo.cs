using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>De que é uma marca importada da gerenciadora (gerenciadorarisco_marcaveiculo.tipomarcaveiculo): de veículo, de carroceria ou de ambos.</summary>
	public enum TipoMarcaVeiculo
	{
		Veiculo = 1,
		Carroceria = 2,
		Ambos = 3
	}
}
