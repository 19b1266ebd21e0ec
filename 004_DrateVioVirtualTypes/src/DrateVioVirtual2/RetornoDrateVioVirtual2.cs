using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	[Serializable]
	public class RetornoDrateVioVirtual2
	{
		#region Construtores
		public RetornoDrateVioVirtual2() { }

		public RetornoDrateVioVirtual2(int pTipoDocumento)
		{
			this.TipoDocumento = (Types.Enums.TipoDocumento)pTipoDocumento;
		}
		#endregion

		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public string Mensagem { get; set; }
		public long NumeroLote { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }
		public string UF { get; set; }
	}
}
