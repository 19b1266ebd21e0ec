/*
 * One driver to send, given by CPF and name.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class SendMotoristas
	{
		public string cpf { get; set; }
		public string nome { get; set; }
	}
}
