/*
 * Plain settable data with no base class, column attributes or change notifications, so assigning
 * a property runs no other code. Dataexp and Total are strings, while DataCompra and DataViagem
 * are DateTime values that default to DateTime.MinValue.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class SemParar_ReciboViagem
	{
		public string ChaveExterna { get; set; }
		public int DiferenciadorSequencia { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public long NumeroViagem { get; set; }
		public int Sequencia { get; set; }
		public int Status { get; set; }
		public int Unidade { get; set; }
		public string CatVeiculo { get; set; }
		public string CnpjEmissor { get; set; }
		public string Cnpjtransp { get; set; }
		public DateTime DataCompra { get; set; }
		public DateTime DataViagem { get; set; }
		public string Dataexp { get; set; }
		public string NomeEmissor { get; set; }
		public string NomeRota { get; set; }
		public string Nometransp { get; set; }
		public string Obs { get; set; }
		public int Tipo { get; set; }
		public string Total { get; set; }
	}
}
