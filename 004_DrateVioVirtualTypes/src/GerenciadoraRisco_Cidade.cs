/*
 * A risk manager's city: its code there, an optional IBGE code, a description, country, state, DDD
 * and ids, held as plain properties.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Cidade
	{
		public string CodigoCidade { get; set; }
		public int? CodigoIBGE { get; set; }
		public string Descricao { get; set; }
		public string Pais { get; set; }
		public string Uf { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
		public string nrDDD { get; set; }
	}
}
