/*
 * A serializable storer with readable names for the CHPSTORER fields, all strings except the long
 * IdIntegracao. It holds addresses, contacts, phones, faxes, e-mails, notes, user fields SUsr1 to
 * SUsr6, the storer and the warehouse.
 */
using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class PelvivioStorer
	{
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string Address3 { get; set; }
		public string Address4 { get; set; }
		public string City { get; set; }
		public string Company { get; set; }
		public string Contact1 { get; set; }
		public string Contact2 { get; set; }
		public string Country { get; set; }
		public string Email1 { get; set; }
		public string Email2 { get; set; }
		public string Fax1 { get; set; }
		public string Fax2 { get; set; }
		public string Flag { get; set; }
		public long IdIntegracao { get; set; }
		public string Notes1 { get; set; }
		public string Notes2 { get; set; }
		public string Phone1 { get; set; }
		public string Phone2 { get; set; }
		public string SUsr1 { get; set; }
		public string SUsr2 { get; set; }
		public string SUsr3 { get; set; }
		public string SUsr4 { get; set; }
		public string SUsr5 { get; set; }
		public string SUsr6 { get; set; }
		public string State { get; set; }
		public string Storer { get; set; }
		public string Type { get; set; }
		public string WhseID { get; set; }
		public string Zip { get; set; }
		/// <summary>
		/// Lowercase stag is the one name not written in Pascal case, and serializers that go by
		/// property name will use stag as it stands.
		/// </summary>
		public string stag { get; set; }
	}
}
