using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	[Serializable]
	public class CadastroMotorista
	{
	}
}
