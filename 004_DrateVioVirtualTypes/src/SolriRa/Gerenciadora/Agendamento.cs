using System;

namespace DrateVio.Virtual.Types.SolriRa.Gerenciadora
{
	[Serializable]
	public class Agendamento
	{
	}
}
