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
		Pagamento = 10
	}
}
