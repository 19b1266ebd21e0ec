using System;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>The NFS-e of a document returned by InvoiCy: its number and verification code.</summary>
	[Serializable]
	public class DocumentoNFSe
	{
		public string NFSeNumero { get; set; }
		public string NFSeCodVerificacao { get; set; }
	}
}
