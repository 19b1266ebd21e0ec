using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	[Serializable]
	public class RetornoDrateVioVirtual2Simples
	{
		#region Construtores
		public RetornoDrateVioVirtual2Simples() { }

		public RetornoDrateVioVirtual2Simples(bool pSucesso, string pDescricaoRetorno)
		{
			this.Sucesso = pSucesso;
			this.DescricaoRetorno = pDescricaoRetorno;
		}
		#endregion

		public string DescricaoRetorno { get; set; }
		public bool Sucesso { get; set; }

		/// <summary>Marks the return as failed: pMensagem, a tab, and the exception's message.</summary>
		public void SetMensagem(string pMensagem, Exception pExcecao)
		{
			this.Sucesso = false;
			this.DescricaoRetorno = string.Format("{0}\t{1}", pMensagem, pExcecao.Message);
		}

		/// <summary>The return as XML text, the answer of the web methods that give a string.</summary>
		public string Serialize()
		{
			using (var lEscritor = new System.IO.StringWriter())
			{
				new System.Xml.Serialization.XmlSerializer(typeof(RetornoDrateVioVirtual2Simples)).Serialize(lEscritor, this);
				return lEscritor.ToString();
			}
		}
	}
}
