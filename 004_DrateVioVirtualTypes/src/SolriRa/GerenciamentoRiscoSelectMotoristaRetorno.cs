/*
 * One driver row of a risk management query: identity documents, licence data, parents' names,
 * address, phones and external codes for city, state, operation and profile.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class GerenciamentoRiscoSelectMotoristaRetorno
	{
		public string CodigoExternoTipoEndereco { get; set; }
		public string DDDFone1 { get; set; }
		public string DDDFone2 { get; set; }
		/// <summary>
		/// Only DataContratacao is nullable; the emission, birth and licence expiry dates hold
		/// DateTime.MinValue when never set.
		/// </summary>
		public DateTime? DataContratacao { get; set; }
		public string EnderecoBairro { get; set; }
		public string EnderecoCep { get; set; }
		public string EnderecoComplemento { get; set; }
		public string EnderecoNumero { get; set; }
		public string Fone1 { get; set; }
		public string Fone2 { get; set; }
		public string NumeroCNH { get; set; }
		public string NumeroRG { get; set; }
		public string CategoriaCNH { get; set; }
		public string CnpjEmpresaSolicitante { get; set; }
		public string CodigoExternoCidade { get; set; }
		public string CodigoExternoOperacao { get; set; }
		public string CodigoExternoPerfilProfissional { get; set; }
		public string CodigoExternoUF { get; set; }
		public string CodigoExternoUFCNH { get; set; }
		public DateTime DataEmissaoDocumento { get; set; }
		public DateTime DataNascimento { get; set; }
		public DateTime DataVencimentoCNH { get; set; }
		public int? EnderecoCidadeCodigoIBGE { get; set; }
		public string EnderecoEstado { get; set; }
		public string EnderecoRua { get; set; }
		public string NomeMae { get; set; }
		public string NomePai { get; set; }
		/// <summary>
		/// NumeroCPF and NumeroRegistroCNH are longs, so any leading zeros are not kept in these
		/// values.
		/// </summary>
		public long NumeroCPF { get; set; }
		public long NumeroRegistroCNH { get; set; }
		public string OrgaoExpedidorRG { get; set; }
		public string RazaoSocial { get; set; }
	}
}
