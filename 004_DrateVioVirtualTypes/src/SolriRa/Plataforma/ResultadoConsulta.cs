using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>A risk manager's lookup result: Status false when the driver or vehicle is not registered with it.</summary>
	[Serializable]
	public class ResultadoConsulta
	{
		public bool? Status { get; set; }
		public string Mensagem { get; set; }
		public string CodigoRetorno { get; set; }
	}
}
