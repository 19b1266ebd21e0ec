using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	[Serializable]
	public class ArgumentContainter
	{
		public bool DocumentoEspecificado { get; set; }
		public int Empresa { get; set; }
		public bool EventoEspecificado { get; set; }
		public int Grupo { get; set; }
		public bool LoteEspecificado { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }
	}
}
