/*
 * A plain serializable record with no logic: a CodigoTiporelacionamento and its Descricao with
 * timestamps, tied to idGerenciadoraRisco.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Tiporelacionamento
	{
		public string CodigoTiporelacionamento { get; set; }
		public string Descricao { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
