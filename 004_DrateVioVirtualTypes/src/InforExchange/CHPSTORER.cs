/*
 * A flat serializable storer row of string fields prefixed ST. It holds up to four address lines,
 * city, state, zip and country, two each of contacts, phones, faxes, e-mails and notes, and six
 * user fields, STSUSR1 to STSUSR6.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class CHPSTORER
	{
		public string STADDRESS1 { get; set; }
		public string STADDRESS2 { get; set; }
		public string STADDRESS3 { get; set; }
		public string STADDRESS4 { get; set; }
		public string STAG { get; set; }
		public string STCITY { get; set; }
		public string STCOMPANY { get; set; }
		public string STCONTACT1 { get; set; }
		public string STCONTACT2 { get; set; }
		public string STCOUNTRY { get; set; }
		public string STEMAIL1 { get; set; }
		public string STEMAIL2 { get; set; }
		public string STFAX1 { get; set; }
		public string STFAX2 { get; set; }
		/// <summary>
		/// STFLAG, like RCFLAG, RDFLAG and SKFLAG in the sibling rows, is a bare string, and these
		/// types define no values for it.
		/// </summary>
		public string STFLAG { get; set; }
		public string STNOTES1 { get; set; }
		public string STNOTES2 { get; set; }
		public string STPHONE1 { get; set; }
		public string STPHONE2 { get; set; }
		public string STSTATE { get; set; }
		public string STSTORER { get; set; }
		public string STSUSR1 { get; set; }
		public string STSUSR2 { get; set; }
		public string STSUSR3 { get; set; }
		public string STSUSR4 { get; set; }
		public string STSUSR5 { get; set; }
		public string STSUSR6 { get; set; }
		public string STTYPE { get; set; }
		public string STWHSEID { get; set; }
		public string STZIP { get; set; }
	}
}
