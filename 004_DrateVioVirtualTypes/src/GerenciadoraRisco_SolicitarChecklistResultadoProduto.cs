/*
 * Adds no members, so all it carries comes from BaseTypes.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciadoraRisco_SolicitarChecklistResultadoProduto : BaseTypes
	{
	}
}
