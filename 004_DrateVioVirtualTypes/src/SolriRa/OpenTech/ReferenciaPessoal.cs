/*
 * Holds one personal reference: its code, name, relationship type, city code, street address and
 * two phones with separate area codes. CadastroMotoristaCompleto gathers these in its Referencias
 * list.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	/// <summary>A personal reference of a driver registered at OpenTech.</summary>
	[Serializable]
	public class ReferenciaPessoal
	{
		public int cdRefPes { get; set; }
		public string strNome { get; set; }
		public int numTpRelacionamento { get; set; }
		public int numEndCidade { get; set; }
		public string strEndRua { get; set; }
		public string strEndNumero { get; set; }
		public string strEndComplemento { get; set; }
		public string strEndBairro { get; set; }
		public string strEndCEP { get; set; }
		public string strFone1 { get; set; }
		public string strFone2 { get; set; }
		/// <summary>
		/// strDDD1 goes with strFone1 and strDDD2 with strFone2 by name only; nothing links them.
		/// </summary>
		public string strDDD1 { get; set; }
		public string strDDD2 { get; set; }
	}
}
