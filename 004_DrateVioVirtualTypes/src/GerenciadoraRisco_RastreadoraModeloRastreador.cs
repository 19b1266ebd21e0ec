/*
 * A plain serializable record with no logic that pairs Codigoexterno with CodigoexternoRastreadora
 * and a Descricao under idGerenciadoraRisco, with DtInc as its only timestamp.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_RastreadoraModeloRastreador
	{
		public DateTime DtInc { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
		public string CodigoexternoRastreadora { get; set; }
		public string Codigoexterno { get; set; }
		public string Descricao { get; set; }
	}
}
