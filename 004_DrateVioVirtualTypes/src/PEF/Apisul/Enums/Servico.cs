/*
 * Apisul service calls numbered 1 to 6; a cast from int picks the member by its number, not its
 * position.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Apisul.Enums
{
	public enum Servico
	{
		CancelarOperacaoTransporte = 1,
		ConsultarCIOT = 2,
		ConsultarPagamento = 3,
		DeclararOperacaoTransporte = 4,
		EncerrarOperacaoTransporte = 5,
		RetificarOperacaoTransporte = 6
	}
}
