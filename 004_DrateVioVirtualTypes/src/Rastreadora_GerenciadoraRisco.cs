/*
 * A serializable BaseTypes subclass that adds no fields or properties.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Rastreadora_GerenciadoraRisco : BaseTypes
	{
	}
}
