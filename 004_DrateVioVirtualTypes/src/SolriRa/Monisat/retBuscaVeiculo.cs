using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's reply to the tractor lookup (buscaVeiculo.php): status "success" with return, or error.</summary>
	[Serializable]
	public class retBuscaVeiculo
	{
		public string status { get; set; }
		public retRetorno @return { get; set; }
		public retErro error { get; set; }
	}
}
