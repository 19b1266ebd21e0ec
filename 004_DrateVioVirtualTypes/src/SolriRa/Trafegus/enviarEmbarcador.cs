using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The shipper sent to the provider (POST embarcador), from its record in cadastro.</summary>
	[Serializable]
	public class enviarEmbarcador : DrateVio.Virtual.Types.SolriRa.Trafegus.Pessoa
	{
		public string cnpj { get; set; }
	}
}
