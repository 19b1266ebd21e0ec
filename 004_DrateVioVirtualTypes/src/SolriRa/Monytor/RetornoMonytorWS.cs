/*
 * Collects a call's outcome: record found, return code, record id, XML sent and received, and an
 * error flag with message.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class RetornoMonytorWS
	{
		public bool AchouCadastro { get; set; }
		public int CodigoRetornoCadatro { get; set; }
		public int IDCadastro { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetorno { get; set; }
		public bool erro { get; set; }
		public string mensagem { get; set; }
	}
}
