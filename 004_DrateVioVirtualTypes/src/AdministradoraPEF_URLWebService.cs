/*
 * Holds one web service address in a serializable, untracked property.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class AdministradoraPEF_URLWebService
	{
		public string URLWebServiceProducao { get; set; }
	}
}
