/*
 * A serializable receipt line with readable names: the CHPRECEIPTDETAIL fields without their RD
 * prefix, still all strings. It leaves out the receipt, storer and warehouse keys, which the
 * PelvivioReceipt holding this line in Details carries once.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class PelvivioReceipDetail
	{
		public string Flag { get; set; }
		public string Cube { get; set; }
		public string DateReceived { get; set; }
		public string GrossWgt { get; set; }
		public string LotTable01 { get; set; }
		public string LotTable02 { get; set; }
		public string LotTable03 { get; set; }
		public string LotTable04 { get; set; }
		public string LotTable05 { get; set; }
		public string LotTable06 { get; set; }
		public string LotTable07 { get; set; }
		public string LotTable08 { get; set; }
		public string LotTable09 { get; set; }
		public string LotTable10 { get; set; }
		public string NetWgt { get; set; }
		public string QtyExpected { get; set; }
		public string ReceiptLineNo { get; set; }
		public string Sku { get; set; }
		public string Status { get; set; }
		/// <summary>
		/// UOM and UnitPrice stay strings, so nothing here checks that a price or a quantity is
		/// numeric.
		/// </summary>
		public string UOM { get; set; }
		public string UnitPrice { get; set; }
	}
}
