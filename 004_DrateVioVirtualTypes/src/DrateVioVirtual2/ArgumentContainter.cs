using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	[Serializable]
	public class ArgumentContainter
	{
		#region Construtores
		public ArgumentContainter() { }

		public ArgumentContainter(int pGrupo, int pEmpresa, Types.Enums.TipoDocumento pTipoDocumento)
		{
			this.Grupo = pGrupo;
			this.Empresa = pEmpresa;
			this.TipoDocumento = pTipoDocumento;
		}
		#endregion

		public bool DocumentoEspecificado { get; set; }
		public int Empresa { get; set; }
		public bool EventoEspecificado { get; set; }
		public int Grupo { get; set; }
		public bool LoteEspecificado { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }
	}
}
