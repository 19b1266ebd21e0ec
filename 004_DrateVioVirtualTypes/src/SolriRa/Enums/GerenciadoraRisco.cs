using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// A gerenciadora de risco de uma configuração ou de um documento: escolhe, em
	/// Services.SolriRa.Viagem e TabelasAuxiliares, o cliente da gerenciadora que atende o pedido.
	/// O valor é o id da gerenciadora (idgerenciadorarisco), como Monisat, AtlasConnect (7) e Raster (4)
	/// o gravam; Nenhuma (0) é a de um retorno que não nomeia gerenciadora.
	/// </summary>
	public enum GerenciadoraRisco
	{
		Nenhuma = 0,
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
