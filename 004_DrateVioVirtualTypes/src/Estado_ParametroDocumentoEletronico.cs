using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Estado_ParametroDocumentoEletronico
	{
		public bool HasRow { get; set; }
		public string URLWebServiceDocumentoEletronicoHomologacao { get; set; }
		public string URLWebServiceDocumentoEletronicoProducao { get; set; }
		public int VersaoLayout { get; set; }
	}
}
