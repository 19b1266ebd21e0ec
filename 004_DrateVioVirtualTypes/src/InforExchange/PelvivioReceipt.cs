/*
 * A serializable receipt header whose lines sit in Details. Apart from the long IdIntegracao,
 * every field is a string named after a CHPRECEIPT field without the RC prefix.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class PelvivioReceipt
	{
		/// <summary>
		/// There is no initializer, so Details stays null until it is set, and code that adds lines
		/// must create the list first.
		/// </summary>
		public List<DrateVio.Virtual.Types.InforExchange.PelvivioReceipDetail> Details { get; set; }
		public string Flag { get; set; }
		public string Carrier { get; set; }
		public string ExternReceipt { get; set; }
		public string GrossWeig { get; set; }
		public string ID { get; set; }
		public long IdIntegracao { get; set; }
		public string Notes { get; set; }
		public string OpenQty { get; set; }
		public string Receipt { get; set; }
		public string ReceiptDate { get; set; }
		public string Status { get; set; }
		public string Storer { get; set; }
		public string TotalVol { get; set; }
		public string Type { get; set; }
		public string WhseID { get; set; }
	}
}
