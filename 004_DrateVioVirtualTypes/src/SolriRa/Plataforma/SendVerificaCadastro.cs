using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class SendVerificaCadastro
	{
	}
}
