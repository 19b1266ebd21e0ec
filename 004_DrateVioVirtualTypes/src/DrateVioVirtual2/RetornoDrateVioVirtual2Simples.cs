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
	}
}
