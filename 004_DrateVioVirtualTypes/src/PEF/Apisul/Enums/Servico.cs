using System;

namespace DrateVio.Virtual.Types.PEF.Apisul.Enums
{
	public enum Servico
	{
		CancelarOperacaoTransporte,
		ConsultarCIOT,
		ConsultarPagamento,
		DeclararOperacaoTransporte,
		EncerrarOperacaoTransporte,
		RetificarOperacaoTransporte
	}
}
