using System;
using System.Data;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable()]
	public class ValePedagioSelectTrajetoRetorno : BaseTypes
	{
	}
}
