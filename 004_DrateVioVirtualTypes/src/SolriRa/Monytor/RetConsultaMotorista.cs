/*
 * Declares no members, so an instance carries no data and serializes empty.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class RetConsultaMotorista
	{
	}
}
