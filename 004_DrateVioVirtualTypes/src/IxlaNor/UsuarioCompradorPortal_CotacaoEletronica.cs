/*
 * Buyer user id and a long administrator id, held in auto-properties that raise no change
 * notifications.
 */
using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class UsuarioCompradorPortal_CotacaoEletronica : BaseTypes
	{
		public int id { get; set; }
		public long idAdministradoraCotacaoEletronica { get; set; }
	}
}
