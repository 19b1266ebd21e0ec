using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DocumentoEletronicoLote
	{
		public int? CodigoStatusEnvio { get; set; }
		public int? CodigoStatusResposta { get; set; }
		public DateTime DtEnvio { get; set; }
		public DateTime DtResposta { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public long NumeroLote { get; set; }
		public long? NumeroReciboEntrega { get; set; }
		public int Qtdtentativatransmissao { get; set; }
		public int Situacao { get; set; }
		public int TipoDocumento { get; set; }
		public string Uf { get; set; }
	}
}
