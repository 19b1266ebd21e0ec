/*
 * One installment of the freight payment: due date, value, how it is effected and paid, and the
 * keys (group, company, branch, unit) of the account payable behind it.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class Parcela
	{
		public DateTime DtVencimento { get; set; }
		public string IDParcelaAdministradora { get; set; }
		public int IDParcelaPEF { get; set; }
		public int TipoEfetivacaoParcela { get; set; }
		/// <summary>
		/// A decimal, so cents are kept, unlike PEF's int totals.
		/// </summary>
		public decimal Valor { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int SequenciaContaAPagar { get; set; }
		public int Unidade { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoCalculo TipoCalculo { get; set; }
		/// <summary>
		/// Nullable, unlike the other keys here, so an installment can lack a sequence.
		/// </summary>
		public int? sequenciaparcela { get; set; }
		public DrateVio.Virtual.Types.PEF.InformacoesPagtoParcela InformacoesPagto { get; set; }
	}
}
