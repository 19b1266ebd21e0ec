using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The transporter or vehicle owner sent to the provider (POST transportador), from its record in cadastro.</summary>
	[Serializable]
	public class enviarTransportador : DrateVio.Virtual.Types.SolriRa.Trafegus.Pessoa
	{
		public string documento { get; set; }
		public string tipo_pessoa { get; set; }
		public string rntrc { get; set; }
	}
}
