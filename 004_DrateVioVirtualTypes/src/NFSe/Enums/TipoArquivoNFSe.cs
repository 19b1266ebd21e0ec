using System;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
	/// <summary>The kind of an NFS-e file stored with the invoice; a return is stored under its request's kind.</summary>
	public enum TipoArquivoNFSe
	{
		Envio = 1,
		Impressao = 2,
		Cancelamento = 3
	}
}
