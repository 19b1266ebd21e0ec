using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>One risk manager's answer, within the platform's answer, to a driver or vehicle lookup.</summary>
	[Serializable]
	public class RetGerenciadora
	{
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ConsultarMotoristaResponse ConsultarMotoristaResponse { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ConsultarVeiculoV2Response ConsultarVeiculoV2Response { get; set; }
	}
}
