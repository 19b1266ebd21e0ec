using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum Operacao
	{
		AdicionarOperacaoTransporte,
		AdicionarPagamento,
		AdicionarViagem,
		Autorizacao,
		Cancelar,
		ComprarPedagio,
		Consultar,
		Contratacao,
		EMISSAO,
		Emissao,
		Enviar,
		Envio,
		EnvioCarga,
		GravarProprietario,
		GravarVeiculo,
		IntegracaoValePedagio,
		Login,
		Lote,
		Motorista_Gravar,
		ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente,
		ObterMotorista,
		ObterTransacoes,
		PEF,
		ProcessarTransmitir,
		RealizarOperacao,
		Transmissao,
		ValePedagioIntegracao
	}
}
