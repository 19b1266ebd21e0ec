/*
 * Operation codes for XML files: cancellation return 1, NFS-e return 2.
 */
using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum OperacaoArquivoXML
	{
		RetornoCancelamento = 1,
		RetornoNFSe = 2
	}
}
