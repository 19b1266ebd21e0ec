/*
 * Holds one installment of a freight contract for GPS Pamcary; each property reads and writes a
 * named entry of the base class's store, so an unset property reads as null.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	[Serializable]
	public class ContratoFreteParcela : DadosPamcary
	{
		[AtributoCampoPEF(Nome = "numero")]
		public int? Numero { get { return Ler<int?>("Numero"); } set { Gravar("Numero", value); } }

		[AtributoCampoPEF(Nome = "valor", Decimais = 2)]
		public decimal? Valor { get { return Ler<decimal?>("Valor"); } set { Gravar("Valor", value); } }

		/// <summary>
		/// Declared with a day/month/year mask; the value stays a DateTime here, with no time zone
		/// handling.
		/// </summary>
		[AtributoCampoPEF(Nome = "data", Mascara = "dd/MM/yyyy")]
		public DateTime? Data { get { return Ler<DateTime?>("Data"); } set { Gravar("Data", value); } }

		[AtributoCampoPEF(Nome = "efetivacao.tipo")]
		public int? EfetivacaoTipo { get { return Ler<int?>("EfetivacaoTipo"); } set { Gravar("EfetivacaoTipo", value); } }

		[AtributoCampoPEF(Nome = "status.id")]
		public int? StatusId { get { return Ler<int?>("StatusId"); } set { Gravar("StatusId", value); } }
	}
}
