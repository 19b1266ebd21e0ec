/*
 * Reports the outcome of sending one portal buyer user. The three-argument constructor fills
 * Grupo, Empresa and IDUsuarioCompradorPortal; Mensagem stays null until set.
 */
using System;
using DrateVio.Virtual.Types.CotacaoEletronica.Enums;

namespace DrateVio.Virtual.Types.CotacaoEletronica
{
	[Serializable]
	public class RetornoWSUsuarioPortal
	{
		#region Construtores
		public RetornoWSUsuarioPortal() { }

		public RetornoWSUsuarioPortal(int pGrupo, int pEmpresa, long pIDUsuarioCompradorPortal)
		{
			this.Grupo = pGrupo;
			this.Empresa = pEmpresa;
			this.IDUsuarioCompradorPortal = pIDUsuarioCompradorPortal;
		}
		#endregion

		public int Grupo { get; set; }
		public int Empresa { get; set; }
		public long IDUsuarioCompradorPortal { get; set; }
		public string Mensagem { get; set; }
		/// <summary>
		/// Defaults to Enviado, value 0, so an unmarked result reads as sent.
		/// </summary>
		public SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
