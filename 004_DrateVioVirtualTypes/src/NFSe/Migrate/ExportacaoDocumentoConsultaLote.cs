using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class ExportacaoDocumentoConsultaLote
	{
		public string CnpjEmpresa { get; set; }
		public string ProtNumero { get; set; }
	}
}
