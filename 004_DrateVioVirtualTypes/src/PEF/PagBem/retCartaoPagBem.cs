using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	/// <summary>A card PagBem holds for a document: the card now in use.</summary>
	[Serializable]
	public class retCartaoPagBem
	{
		public string numeroCartaoPagBemAtual { get; set; }
	}
}
