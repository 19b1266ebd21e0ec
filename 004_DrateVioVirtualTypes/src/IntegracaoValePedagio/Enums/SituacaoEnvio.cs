using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
	/// <summary>
	/// How a toll voucher operation ended, as the integrations of the administrators report it to
	/// the web service (RetornoValePedagio.SituacaoEnvio).
	/// </summary>
	public enum SituacaoEnvio
	{
		Nao = 0,
		Sim = 1,
		Ok = 2,
		Sucesso = 3,
		Enviado = 4,
		Emitido = 5,
		Confirmado = 6,
		Erro = 7,
		Falha = 8,
		Falho = 9,
		Rejeitado = 10,
		TransmitidoComSucesso = 11,
		TransmitidoComErro = 12
	}
}
