/*
 * A flat serializable receipt header in which every field is a string prefixed RC, weights,
 * quantities and the date included. Any parsing or checking of those values falls to the code that
 * reads them.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class CHPRECEIPT
	{
		public string RCFLAG { get; set; }
		public string RCCARRIER { get; set; }
		public string RCEXTERNRECEIPT { get; set; }
		public string RCGROSSWEIG { get; set; }
		public string RCNOTES { get; set; }
		public string RCOPENQTY { get; set; }
		public string RCRECEIPT { get; set; }
		public string RCRECEIPTDATE { get; set; }
		public string RCSTATUS { get; set; }
		public string RCSTORER { get; set; }
		public string RCTOTALVOL { get; set; }
		public string RCTYPE { get; set; }
		public string RCWHSEID { get; set; }
	}
}
