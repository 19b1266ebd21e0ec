/*
 * One vehicle to send, given only by its plate.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class SendVeiculos
	{
		public string placa { get; set; }
	}
}
