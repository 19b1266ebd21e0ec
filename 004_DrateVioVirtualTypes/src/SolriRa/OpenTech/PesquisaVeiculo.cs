using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class PesquisaVeiculo
	{
	}
}
