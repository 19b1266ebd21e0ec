/*
 * Lists quotation administrators; the single member, _99Kote, is 1, with no zero member.
 */
using System;

namespace DrateVio.Virtual.Types.CotacaoEletronica.Enums
{
	public enum AdiministradoraCotacaoEletronica
	{
		_99Kote = 1
	}
}
