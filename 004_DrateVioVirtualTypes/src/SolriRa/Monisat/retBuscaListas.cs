using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's reply to a reference list request (listar*.php): status "success" with the rows in return, or error.</summary>
	[Serializable]
	public class retBuscaListas
	{
		public string status { get; set; }
		public List<retItemLista> @return { get; set; }
		public retErro error { get; set; }
	}
}
