using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's reply to the semitrailer registration (semiReboque.php): status "success" with return, or error.</summary>
	[Serializable]
	public class retCadastroSemiReboque
	{
		public string status { get; set; }
		public retRetorno @return { get; set; }
		public retErro error { get; set; }
	}
}
