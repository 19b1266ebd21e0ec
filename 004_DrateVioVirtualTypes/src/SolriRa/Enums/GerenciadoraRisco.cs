using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// A gerenciadora de risco de uma configuração ou de um documento: escolhe, em
	/// Services.SolriRa.Viagem e TabelasAuxiliares, o cliente da gerenciadora que atende o pedido.
	/// O valor é o id da gerenciadora (idgerenciadorarisco), como Monisat e AtlasConnect (7) o gravam.
	/// </summary>
	public enum GerenciadoraRisco
	{
		Apisul = 1,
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
