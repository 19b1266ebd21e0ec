/*
 * A plain serializable record with no logic: a CodigoExterno and Descricao scoped by Empresa and
 * Grupo under idGerenciadoraRisco, with DtInc only.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Projeto
	{
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
		public string CodigoExterno { get; set; }
		public string Descricao { get; set; }
	}
}
