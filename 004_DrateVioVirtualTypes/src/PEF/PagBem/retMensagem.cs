using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	/// <summary>
	/// An error or warning in a PagBem answer.
	/// </summary>
	[Serializable]
	public class retMensagem
	{
		public int codigo { get; set; }
		public string mensagem { get; set; }
	}
}
