/*
 * Numbers 1 to 7 with no 0 member, so a default value matches none of the names.
 */
using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum CaquEDICodigo
	{
		CTe_EventoRecepcao = 1,
		DocumentoDestinadoRecebidoTodos = 2,
		DocumentoDestinadoRecebidoTodosTomadorCobranca = 3,
		DocumentoFiscalEletronicoDeTransporteRodoviarioDeCarga = 4,
		EventoMDe = 5,
		EventoManifestoEletronico = 6,
		ManifestoEletronico = 7
	}
}
