using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	public enum TipoProcessamentoConsulta
	{
		Cancelamento = 1,
		Completo = 2,
		Documento = 3,
		Eventos = 4,
		Nenhum = 5
	}
}
