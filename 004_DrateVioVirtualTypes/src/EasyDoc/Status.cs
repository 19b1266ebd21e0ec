using System;

namespace DrateVio.Virtual.Types.EasyDoc
{
	[Serializable]
	public class Status
	{
		public bool Retorno { get; set; }
		public string Msg { get; set; }
		public string Stat { get; set; }
		public string http_status { get; set; }
	}
}
