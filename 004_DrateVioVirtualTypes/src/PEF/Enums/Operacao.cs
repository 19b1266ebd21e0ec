/*
 * Operations sent to freight payment administrators, numbered 1 to 25, then RetificarOperacao 27
 * and ValePedagio 28, so 26 has no member and a cast of 26 yields an unnamed value.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum Operacao
	{
		AdicionarOperacaoTransporte = 1,
		AdicionarPagamento = 2,
		AdicionarViagem = 3,
		Autorizacao = 4,
		Cancelar = 5,
		ComprarPedagio = 6,
		Consultar = 7,
		Contratacao = 8,
		Emissao = 9,
		Enviar = 10,
		Envio = 11,
		EnvioCarga = 12,
		GravarProprietario = 13,
		GravarVeiculo = 14,
		IntegracaoValePedagio = 15,
		Login = 16,
		Lote = 17,
		Motorista_Gravar = 18,
		ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente = 19,
		ObterMotorista = 20,
		ObterTransacoes = 21,
		PEF = 22,
		ProcessarTransmitir = 23,
		RealizarOperacao = 24,
		Transmissao = 25,
		ValePedagio = 28,
		RetificarOperacao = 27
	}
}
