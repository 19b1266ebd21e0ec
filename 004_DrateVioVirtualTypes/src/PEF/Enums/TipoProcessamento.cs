using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The step of a contract's integration that a stored exchange or message belongs to (pagamentoeletronicofrete_arquivo/_retorno.tipoprocessamento).</summary>
	public enum TipoProcessamento
	{
		Nenhum = 0,
		CadastroTomador = 1,
		CadastroMotorista = 2,
		CadastroTransportador = 3,
		Viagem = 4,
		FinalizarFrete = 5,
		QuitarParcelaIndividual = 6,
		ConsultarStatus = 7,
		CancelarViagem = 8,
		InterromperViagem = 9,
		Pagamento = 10,
		Cliente_Integrar = 11,
		IntegarFilial = 12,
		Motorista_Integrar = 13,
		IntegarVeiculo = 14,
		PreAutorizarCartao = 15,
		ListarViagens = 16,
		IntegarParcela = 17,
		IntegarViagem_FinalizarViagem = 18,
		Adiantamento_SolicitarPagamento = 19,
		Adiantamento_BaixarViagem = 20,
		Autorizacao = 21,
		Backlog = 22,
		CadastrarMotorista = 23,
		CadastrarTransportador = 24,
		Cancelar = 25,
		CriarViagem = 26,
		EncerrarViagem = 27,
		Envio = 28,
		Geracao = 29,
		OperacaoGeral = 30,
		PagarParcelaIndividual = 31,
		Processar = 32,
		Query = 33,
		RegistrarParcelaAdicional = 34,
		WSProcessarOperacaoTransporte = 35
	}
}
