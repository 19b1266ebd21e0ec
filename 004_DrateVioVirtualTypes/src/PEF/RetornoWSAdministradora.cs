/*
 * What an administrator's web service call gives back, for any of the administrators: CIOT and
 * protocol numbers, trip and route ids, toll and RNTRC data, tags and a list of messages. The only
 * constructor takes the administrator, so every instance records which one it concerns and starts
 * with an empty message list; every other field stays null or zero until the call's handling fills
 * it.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class RetornoWSAdministradora
	{
		#region Construtores
		/// <summary>
		/// Stores the administrator twice, as the enum and as its number; an enum member numbered 3
		/// gives AdministradoraPEF 3.
		/// </summary>
		public RetornoWSAdministradora(Enums.Adiministradora pAdministradora)
		{
			// Starts empty rather than null, so messages can be added without a null check.
			this.Mensagens = new List<DrateVio.Virtual.Types.PEF.MensagemRetorno>();
			this.Administradora = pAdministradora;
			this.AdministradoraPEF = (int)pAdministradora;
		}
		#endregion

		public string AnttNome { get; set; }
		public string AnttRntrcEquiparadoTac { get; set; }
		public string AnttRntrcSituacao { get; set; }
		public string AnttRntrcTipo { get; set; }
		public string AnttRntrcValidade { get; set; }
		/// <summary>
		/// Typed dynamic, so the request and answer payloads can be any type, with members bound
		/// only at run time.
		/// </summary>
		public dynamic ArquivoEnvio { get; set; }
		public dynamic ArquivoRetorno { get; set; }
		public string DataPagamentoParcela { get; set; }
		/// <summary>
		/// Raw bytes of the e-freight PDF, null when none comes back.
		/// </summary>
		public byte[] EFretePdf { get; set; }
		public string EFreteToken { get; set; }
		public string FavorecidoDocumentoNumero { get; set; }
		public string FavorecidoNome { get; set; }
		public string IdViagemAdministradora { get; set; }
		public List<DrateVio.Virtual.Types.PEF.MensagemRetorno> Mensagens { get; set; }
		public string NumeroCIOT { get; set; }
		public string NumeroCIOTAdministradoraPef { get; set; }
		public string NumeroProtocolo { get; set; }
		public string NumeroProtocoloCancelamento { get; set; }
		public string NumeroProtocoloEncerramento { get; set; }
		public string NumeroTransacao { get; set; }
		public string PedagioKm { get; set; }
		public string PedagioValor { get; set; }
		public string PedagioValorCarregado { get; set; }
		public string RotaID { get; set; }
		public string StatusParcelaConsultada { get; set; }
		public string StatusPedagioConsultado { get; set; }
		public string StatusViagemConsultada { get; set; }
		public string TokenAutenticacao { get; set; }
		public string IdRoteirizacaoAdministradora { get; set; }
		public string MensagemCompleta { get; set; }
		public DrateVio.Virtual.Types.PEF.Enums.Adiministradora Administradora { get; set; }
		public int AdministradoraPEF { get; set; }
		public string AvisoTransportador { get; set; }
		public string DigitoViagemAdministradora { get; set; }
		public long IdParcela { get; set; }
		public string VersaoServico { get; set; }
		/// <summary>
		/// Starts null, unlike Mensagens, so a caller reading it must allow for null.
		/// </summary>
		public List<DrateVio.Virtual.Types.PEF.Tag> TagRetorno { get; set; }
	}
}
