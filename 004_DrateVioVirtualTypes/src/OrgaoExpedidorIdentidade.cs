using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class OrgaoExpedidorIdentidade
	{
		public string Descricao { get; set; }
		public bool HasRow { get; set; }
	}
}
