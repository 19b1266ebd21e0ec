/*
 * Extends a driver's quick registration by composition rather than inheritance. The quick fields
 * live in the CadastroMotorista held by cadastroMotRapido, and personal references live in the
 * Referencias list. The fields declared here add marital status, birthplace, profession and
 * residence codes, relatives' names, address, e-mail and three expiry dates.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class CadastroMotoristaCompleto
	{
		public string dtVctoAso { get; set; }
		public string dtVctoPsi { get; set; }
		public string dtVctoRec { get; set; }
		public int numDpEstCivil { get; set; }
		public int numDpNaturalidade { get; set; }
		public int numDpNrAno { get; set; }
		public int numDpNrMeses { get; set; }
		public int numDpProfissao { get; set; }
		public int numDpSitResidencia { get; set; }
		public string strDpApelido { get; set; }
		public string strDpConjuge { get; set; }
		public string strDpMae { get; set; }
		public string strDpPai { get; set; }
		public string strDpSexo { get; set; }
		public string strEndBairro { get; set; }
		public string strEndCEP { get; set; }
		public string strEndComplemento { get; set; }
		public string strEndEmail { get; set; }
		public string strEndNumero { get; set; }
		public string strEndRua { get; set; }
		public string strTipoPF { get; set; }
		/// <summary>
		/// Referencias and cadastroMotRapido stay null until outside code assigns them.
		/// </summary>
		public System.Collections.Generic.List<DrateVio.Virtual.Types.SolriRa.OpenTech.ReferenciaPessoal> Referencias { get; set; }
		public DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroMotorista cadastroMotRapido { get; set; }
	}
}
