/*
 * Holds the certificate serial and web service URL for DMS-e calls.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe
{
	[Serializable]
	public class Configuracao
	{
		public string SerialCertificadoDigital { get; set; }
		public string UrlWebService { get; set; }
	}
}
