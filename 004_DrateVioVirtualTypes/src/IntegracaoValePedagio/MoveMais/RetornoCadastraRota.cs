using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class RetornoCadastraRota
	{
	}
}
