/*
 * Proposal situation, its id and a long idCotacaoEletronica, kept in auto-properties that call no
 * change-notification methods.
 */
using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class CotacaoEletronica_Proposta : BaseTypes
	{
		public int SituacaoProposta { get; set; }
		public int id { get; set; }
		public long idCotacaoEletronica { get; set; }
	}
}
