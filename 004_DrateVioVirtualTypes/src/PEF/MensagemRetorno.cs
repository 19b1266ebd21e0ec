/*
 * A message returned to the caller: its type, its text and, optionally, the administrator's own
 * error code.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class MensagemRetorno
	{
		#region Construtores
		/// <summary>
		/// Leaves every property at its default: null text and the enum's zero value.
		/// </summary>
		public MensagemRetorno() { }

		public MensagemRetorno(Enums.TipoMensagemRetorno pTipo, string pDescricao)
		{
			this.Tipo = pTipo;
			this.Descricao = pDescricao;
		}

		/// <summary>A message with the administrator's own error code.</summary>
		public MensagemRetorno(Enums.TipoMensagemRetorno pTipo, string pCodigoErroAdministradora, string pDescricao)
			: this(pTipo, pDescricao)
		{
			this.CodigoErroAdministradora = pCodigoErroAdministradora;
		}
		#endregion

		/// <summary>
		/// Stays null when the two-argument constructor is used.
		/// </summary>
		public string CodigoErroAdministradora { get; set; }
		public string Descricao { get; set; }
		public DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno Tipo { get; set; }
	}
}
