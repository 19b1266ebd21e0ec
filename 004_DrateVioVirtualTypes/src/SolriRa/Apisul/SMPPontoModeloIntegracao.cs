using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class SMPPontoModeloIntegracao
	{
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoCargaModeloIntegracao> Cargas { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.Coordenada> Coordenadas { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoDocumentoSMPModeloIntegracao> Documentos { get; set; }
		public byte IdTipoPontoSMP { get; set; }
	}
}
