using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where a freight contract stands in the system (pagamentoeletronicofrete.situacaointerno).</summary>
	public enum SituacaoPEF
	{
		Cancelado = 2,
		AguardandoRetornoPagamentoAdministradora = 3,
		Gerado = 4,
		CancelamentoEnviado = 5,
		Encerrado = 6,
		Rejeitado = 7
	}
}
