/*
 * Declares no columns; any members come only from BaseTypes.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R4099 : BaseTypes
	{
	}
}
