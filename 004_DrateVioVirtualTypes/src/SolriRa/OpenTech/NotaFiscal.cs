using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	/// <summary>An invoice of a document of a boarding authorisation, with its products.</summary>
	[Serializable]
	public class NotaFiscal
	{
		public string dsNF { get; set; }
		public string dsNFOriginal { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.OpenTech.Produto> produtos { get; set; }
	}
}
