using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>
	/// The situation the risk platform gives to an analysis.
	/// </summary>
	[Serializable]
	public class RetornoPlataforma
	{
		public int cod_situacao { get; set; }
		public string desc_situacao { get; set; }
		public string num_analise { get; set; }
	}
}
