/*
 * A serializable SKU with readable names for the CHPSKU fields, all strings except the long
 * IdIntegracao, which has no CHPSKU counterpart.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class PelvivioSku
	{
		public string Cost { get; set; }
		public string Decr { get; set; }
		public string Flag { get; set; }
		/// <summary>
		/// This is the only non-string field and reads 0 when it is never set.
		/// </summary>
		public long IdIntegracao { get; set; }
		public string Notes1 { get; set; }
		public string Notes2 { get; set; }
		public string Packkey { get; set; }
		public string Price { get; set; }
		public string SUsr1 { get; set; }
		/// <summary>
		/// Alphabetical order puts SUsr10 right after SUsr1.
		/// </summary>
		public string SUsr10 { get; set; }
		public string SUsr2 { get; set; }
		public string SUsr3 { get; set; }
		public string SUsr4 { get; set; }
		public string SUsr5 { get; set; }
		public string SUsr6 { get; set; }
		public string SUsr7 { get; set; }
		public string SUsr8 { get; set; }
		public string SUsr9 { get; set; }
		public string Sku { get; set; }
		public string StdCube { get; set; }
		public string StdGrossWgt { get; set; }
		public string StdNetWgt { get; set; }
		public string Storer { get; set; }
		public string Tare { get; set; }
	}
}
