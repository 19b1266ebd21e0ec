using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class GetVeiculo
	{
	}
}
