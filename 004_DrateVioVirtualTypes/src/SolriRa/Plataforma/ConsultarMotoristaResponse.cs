/*
 * Wraps the ResultadoConsulta of a driver lookup inside RetGerenciadora.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class ConsultarMotoristaResponse
	{
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ResultadoConsulta ConsultarMotoristaResult { get; set; }
	}
}
