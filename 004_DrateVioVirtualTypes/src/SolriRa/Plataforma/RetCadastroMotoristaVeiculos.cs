/*
 * Holds a registration answer: an identifier, untyped data, and the platform's situation for the
 * analysis.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetCadastroMotoristaVeiculos
	{
		public string identificador { get; set; }
		public object data { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Plataforma.RetornoPlataforma retorno_plataforma { get; set; }
	}
}
