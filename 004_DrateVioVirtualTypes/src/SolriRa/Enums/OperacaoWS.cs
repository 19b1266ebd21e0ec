using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// A call to a risk manager's web service whose request and reply are kept in
	/// arquivogerenciadorarisco (column operacao), one pair per document and operation.
	/// </summary>
	public enum OperacaoWS
	{
		EnviarViagens = 1,
		CancelarViagem = 2,
		EnviarTecnologia = 3,
		EnviarVeiculo = 4
	}
}
