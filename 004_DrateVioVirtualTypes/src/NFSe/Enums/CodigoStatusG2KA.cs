using System;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
	/// <summary>The status G2KA writes in a return file (element CodigoStatus).</summary>
	public enum CodigoStatusG2KA
	{
		Processamento = 2,
		Rejeicao = 3,
		RejeicaoCancelamento = 5,
		RPS2Processamento = 6
	}
}
