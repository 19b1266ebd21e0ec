/*
 * Adds no members to BaseTypes; everything an instance holds comes from there.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoEvento : BaseTypes
	{
	}
}
