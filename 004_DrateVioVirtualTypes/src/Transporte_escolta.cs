/*
 * Serializable BaseTypes subclass that declares no members of its own.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Transporte_escolta : BaseTypes
	{
	}
}
