using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>A notice of the platform in the body of its answer (RetCorpo.retorno).</summary>
	[Serializable]
	public class Retorno
	{
		public string Aviso { get; set; }
	}
}
