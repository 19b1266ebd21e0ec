/*
 * Return message kinds numbered 1 to 20 with 12 unused; no member is 0, so a default value names
 * none of them.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum TipoMensagemRetorno
	{
		Erro = 1,
		Sucesso = 2,
		Informacao = 3,
		Autorizado = 4,
		Aviso = 5,
		AvisoAdministradora = 6,
		ErroAdministradora = 7,
		ErroProcessamento = 8,
		ErroSemRetorno = 9,
		Excecao = 10,
		Falha = 11,
		Informativo = 13,
		Mensagem = 14,
		MensagemInformativa = 15,
		Ok = 16,
		Rejeitado = 17,
		Reprovado = 18,
		SCE = 19,
		Alerta = 20
	}
}
