/*
 * Maps no columns of its own beyond whatever BaseTypes declares.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia
{
	[Serializable()]
	public class FncDocumentoEletronicoContingenciaFilialSair : BaseTypes
	{
	}
}
