/*
 * A flat serializable receipt line made only of string fields, most of them prefixed RD. RDRECEIPT
 * and RDRECEIPTLINENO place the line within its receipt, and quantities, weights, prices and dates
 * all arrive as text that the reader must parse.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class CHPRECEIPTDETAIL
	{
		public string RDFLAG { get; set; }
		/// <summary>
		/// CUBE, GROSSWGT, NETWGT, UNITPRICE, UOM and LOTTABLE01 to LOTTABLE10 carry no RD prefix,
		/// unlike the other fields.
		/// </summary>
		public string CUBE { get; set; }
		public string GROSSWGT { get; set; }
		public string LOTTABLE01 { get; set; }
		public string LOTTABLE02 { get; set; }
		public string LOTTABLE03 { get; set; }
		public string LOTTABLE04 { get; set; }
		public string LOTTABLE05 { get; set; }
		public string LOTTABLE06 { get; set; }
		public string LOTTABLE07 { get; set; }
		public string LOTTABLE08 { get; set; }
		public string LOTTABLE09 { get; set; }
		public string LOTTABLE10 { get; set; }
		public string NETWGT { get; set; }
		public string RDDATERECEIVED { get; set; }
		public string RDEXTRECEIPT { get; set; }
		public string RDEXTRLINENO { get; set; }
		public string RDQTYEXPECTED { get; set; }
		public string RDRECEIPT { get; set; }
		public string RDRECEIPTLINENO { get; set; }
		public string RDSKU { get; set; }
		public string RDSTATUS { get; set; }
		public string RDSTORER { get; set; }
		public string RDWHSEID { get; set; }
		public string UNITPRICE { get; set; }
		public string UOM { get; set; }
	}
}
