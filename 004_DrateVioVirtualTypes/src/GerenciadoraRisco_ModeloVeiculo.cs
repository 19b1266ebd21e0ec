/*
 * A plain serializable record with no logic: a CodigoModeloGerenciadora under its
 * CodigoMarcaGerenciadora, with Descricao and timestamps, tied to idGerenciadoraRisco.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_ModeloVeiculo
	{
		public string CodigoMarcaGerenciadora { get; set; }
		public string CodigoModeloGerenciadora { get; set; }
		public string Descricao { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
