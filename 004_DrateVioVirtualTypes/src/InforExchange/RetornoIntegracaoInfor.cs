using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class RetornoIntegracaoInfor
	{
		public int QtdIntegrados { get; set; }

		/// <summary>The error messages of the integration, in the order they came.</summary>
		public List<string> MsgErros { get; set; } = new List<string>();

		public void AddMsgErro(string pMensagem)
		{
			this.MsgErros.Add(pMensagem);
		}
		public DrateVio.Virtual.Types.InforExchange.TipoIntegracaoInfor Operacao { get; set; }
		public int QtdNaoIntegrados { get; set; }
	}
}
