using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>A toll tag the administrator reports for a payee: its number, plate, status and adhesion.</summary>
	[Serializable]
	public class Tag
	{
		public string AdesaoData { get; set; }
		public string AdesaoStatus { get; set; }
		public string TagNumero { get; set; }
		public string TagPlaca { get; set; }
		public string TagStatus { get; set; }
		public string ValepedagioIndicador { get; set; }
	}
}
