/*
 * A flat serializable SKU row in which every field is a string prefixed SK, cost, price, cube,
 * weights and tare included. Any numeric use of these values needs parsing by whoever reads them.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class CHPSKU
	{
		public string SKCOST { get; set; }
		public string SKDESCR { get; set; }
		public string SKFLAG { get; set; }
		public string SKNOTES1 { get; set; }
		public string SKNOTES2 { get; set; }
		public string SKPACKKEY { get; set; }
		public string SKPRICE { get; set; }
		public string SKSKU { get; set; }
		public string SKSTDCUBE { get; set; }
		public string SKSTDGROSSWGT { get; set; }
		public string SKSTDNETWGT { get; set; }
		public string SKSTORER { get; set; }
		public string SKSUSR1 { get; set; }
		/// <summary>
		/// The properties are listed in string order, so SKSUSR10 sits between SKSUSR1 and SKSUSR2.
		/// </summary>
		public string SKSUSR10 { get; set; }
		public string SKSUSR2 { get; set; }
		public string SKSUSR3 { get; set; }
		public string SKSUSR4 { get; set; }
		public string SKSUSR5 { get; set; }
		public string SKSUSR6 { get; set; }
		public string SKSUSR7 { get; set; }
		public string SKSUSR8 { get; set; }
		public string SKSUSR9 { get; set; }
		public string SKTARE { get; set; }
	}
}
