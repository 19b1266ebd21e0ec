using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	/// <summary>A document's trip as Apisul's SMP service (version 2.0) receives it.</summary>
	[Serializable]
	public class DocumentoTransporte
	{
		public long SequenciaGR { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Apisul.SMPModeloIntegracao SMP { get; set; }
	}
}
