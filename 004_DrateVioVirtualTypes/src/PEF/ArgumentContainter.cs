using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class ArgumentContainter
	{
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long SequenciaPEF { get; set; }
	}
}
