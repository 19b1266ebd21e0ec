using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	[Serializable]
	public class RetornoDrateVioVirtual2
	{
		#region Construtores
		public RetornoDrateVioVirtual2() { }

		public RetornoDrateVioVirtual2(int pTipoDocumento)
		{
			this.TipoDocumento = (Types.Enums.TipoDocumento)pTipoDocumento;
		}
		#endregion

		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public string Mensagem { get; set; }
		public long NumeroLote { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }
		public string UF { get; set; }
		public DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento SituacaoProcessamento { get; set; }

		/// <summary>Marks the return as an error: pMensagem, a tab, and the exception's message.</summary>
		public void SetMensagem(string pMensagem, Exception pExcecao)
		{
			this.Mensagem = string.Format("{0}\t{1}", pMensagem, pExcecao.Message);
			this.SituacaoProcessamento = Enums.SituacaoProcessamento.Erro;
		}
		public DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }

		/// <summary>The receipt of the earlier delivery the authority pointed to (a duplicate's [nRec:…]); 0 when none.</summary>
		public long NumeroReciboEntregaOriginal { get; set; }
	}
}
