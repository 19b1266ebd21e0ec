/*
 * Details of an integrated trip: its events, id, CIOT and toll parts; each is nullable or a
 * reference, so any of them can be missing from an answer.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	[Serializable]
	public class retIntegrarViagemObjeto
	{
		public System.Collections.Generic.List<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retEventos> Eventos { get; set; }
		public long? Idviagem { get; set; }
		public DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarViagemCIOT CIOT { get; set; }
		public DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarViagemPedagio Pedagio { get; set; }
	}
}
