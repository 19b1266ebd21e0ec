using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>
	/// Where and how a payment of the freight is made.
	/// </summary>
	[Serializable]
	public class InformacoesPagtoParcela
	{
		public string Agencia { get; set; }
		public string Conta { get; set; }
		public string DigitoAgencia { get; set; }
		public string DigitoConta { get; set; }
		public string NumeroCartao { get; set; }
		public string AgenciaComDigito { get; set; }
		public int? Banco { get; set; }
		public string ContaComDigito { get; set; }
		public Enums.FormaPagamento FormaPagamento { get; set; }
		public Enums.TipoContaDepositoFrete TipoConta { get; set; }
	}
}
