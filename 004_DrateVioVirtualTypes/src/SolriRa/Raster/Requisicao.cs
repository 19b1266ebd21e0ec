using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>What every request to Raster carries: the environment, the login and the form of the answer.</summary>
	[Serializable]
	public abstract class Requisicao
	{
		public string Ambiente { get; set; }
		public string Login { get; set; }
		public string Senha { get; set; }
		public string TipoRetorno { get; set; }
	}
}
