/*
 * Carries the result of a DMS-e web service call for one batch, keyed by Grupo, Empresa, UF,
 * TipoDocumento and NumeroLote, with a message, a success flag and the batch situation.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe
{
	[Serializable]
	public class RetornoWSDMSe
	{
		#region Construtores
		public RetornoWSDMSe() { }

		/// <summary>
		/// Sucesso is not set here, so it stays false until assigned; SituacaoLoteDmse stays
		/// Pendente, value 0.
		/// </summary>
		public RetornoWSDMSe(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			this.Grupo = pGrupo;
			this.Empresa = pEmpresa;
			this.UF = pUF;
			this.TipoDocumento = pTipoDocumento;
			this.NumeroLote = pNumeroLote;
		}

		/// <summary>A failed return carrying the exception's message.</summary>
		public RetornoWSDMSe(Exception pExcecao)
		{
			this.Sucesso = false;
			// A null pExcecao throws NullReferenceException here.
			this.Mensagem = pExcecao.Message;
		}
		#endregion

		public string Mensagem { get; set; }
		public int Grupo { get; set; }
		public int Empresa { get; set; }
		public string UF { get; set; }
		public int TipoDocumento { get; set; }
		public long NumeroLote { get; set; }
		public bool Sucesso { get; set; }
		public Enums.SituacaoLoteDmse SituacaoLoteDmse { get; set; }
	}
}
