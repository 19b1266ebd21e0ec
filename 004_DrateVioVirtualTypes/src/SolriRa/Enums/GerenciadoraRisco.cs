using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// A gerenciadora de risco de uma configuração ou de um documento: escolhe, em
	/// Services.SolriRa.Viagem e TabelasAuxiliares, o cliente da gerenciadora que atende o pedido.
	/// </summary>
	public enum GerenciadoraRisco
	{
		Apisul,
		OpenTech,
		AngelLira,
		Raster,
		BrasilRisk,
		Monisat,
		AtlasConnect,
		InfoLog,
		Buonny,
		Monytor
	}
}
