/*
 * Wraps the ResultadoConsulta of a vehicle lookup inside RetGerenciadora.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class ConsultarVeiculoV2Response
	{
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ResultadoConsulta ConsultarVeiculoV2Result { get; set; }
	}
}
