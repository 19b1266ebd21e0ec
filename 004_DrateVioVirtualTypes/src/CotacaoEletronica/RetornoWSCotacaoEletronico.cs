/*
 * Reports the outcome of sending one electronic quotation. The three-argument constructor fills
 * Grupo, Empresa and IDCotacaoEletronica; Mensagem and SituacaoEnvio are left to the caller.
 */
using System;
using DrateVio.Virtual.Types.CotacaoEletronica.Enums;

namespace DrateVio.Virtual.Types.CotacaoEletronica
{
	[Serializable]
	public class RetornoWSCotacaoEletronico
	{
		#region Construtores
		public RetornoWSCotacaoEletronico() { }

		public RetornoWSCotacaoEletronico(int pGrupo, int pEmpresa, long pIDCotacaoEletronica)
		{
			this.Grupo = pGrupo;
			this.Empresa = pEmpresa;
			this.IDCotacaoEletronica = pIDCotacaoEletronica;
		}
		#endregion

		public int Grupo { get; set; }
		public int Empresa { get; set; }
		public long IDCotacaoEletronica { get; set; }
		public string Mensagem { get; set; }
		/// <summary>
		/// Defaults to Enviado, value 0, until set, so a result never marked ErroNoEnvio reads as
		/// sent.
		/// </summary>
		public SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
