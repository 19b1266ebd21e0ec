using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class MensagemRetorno
	{
		public string CodigoErroAdministradora { get; set; }
		public string Descricao { get; set; }
	}
}
