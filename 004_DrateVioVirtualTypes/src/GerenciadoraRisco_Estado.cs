/*
 * A risk manager's state: an integer state code, its abbreviation and the ids.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Estado
	{
		public int CodigoEstado { get; set; }
		public string SiglaUf { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
