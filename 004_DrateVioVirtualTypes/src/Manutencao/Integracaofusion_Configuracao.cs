using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class Integracaofusion_Configuracao
	{
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public string SenhaWebService { get; set; }
		public string UrlWebService { get; set; }
		public string UsuarioWebService { get; set; }
	}
}
