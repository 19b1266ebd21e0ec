using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>One row of a Monisat reference list (cities, vehicle categories, tracker brands and models, routes, products, profiles, operations, trailer categories, policies); each list fills the columns it has.</summary>
	[Serializable]
	public class retItemLista
	{
		public string ID { get; set; }
		public string NOME { get; set; }
		public string IBGE { get; set; }
		public string IDPAIS { get; set; }
		public string UF { get; set; }
		public int IDROUTE { get; set; }
		public string IDTIPOCARGA { get; set; }
		public string APOLICE { get; set; }
		public string SEGURADORA { get; set; }
		public string CORRETORA { get; set; }
	}
}
