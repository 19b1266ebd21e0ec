/*
 * Asks for a named table and declares Requisicao's four fields itself instead of inheriting them.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class GetTabela
	{
		public string Ambiente { get; set; }
		public string NomeTabela { get; set; }
		public string TipoRetorno { get; set; }
		public string Login { get; set; }
		public string Senha { get; set; }
	}
}
