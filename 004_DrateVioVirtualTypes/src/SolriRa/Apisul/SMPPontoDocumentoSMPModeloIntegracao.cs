/*
 * Plain settable data whose ListDocumentoSMP holds instances of this same type, so documents can
 * nest inside each other; a null list ends the nesting.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class SMPPontoDocumentoSMPModeloIntegracao
	{
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoDocumentoSMPModeloIntegracao> ListDocumentoSMP { get; set; }
		public string Documento { get; set; }
		public long IdTipoDocumentoSMP { get; set; }
		public decimal Valor { get; set; }
	}
}
