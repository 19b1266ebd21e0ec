/*
 * Situation code and ids of an electronic quote. These auto-properties call no change-notification
 * methods.
 */
using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class CotacaoEletronica : BaseTypes
	{
		public int Situacao { get; set; }
		public int id { get; set; }
		public long idAdministradoraCotacaoEletronica { get; set; }
	}
}
