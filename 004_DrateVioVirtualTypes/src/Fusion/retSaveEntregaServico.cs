/*
 * Reply to saving deliveries: a list of errodetalhe entries and an untyped list of successes.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class retSaveEntregaServico
	{
		public List<DrateVio.Virtual.Types.Fusion.errodetalhe> erro_detalhes { get; set; }
		public List<object> success { get; set; }
	}
}
