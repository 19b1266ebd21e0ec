/*
 * Plain record of a delivery's web service send, holding its long id, dates, reply text and
 * status.
 */
using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class Integracaofusion_Entrega
	{
		public long id { get; set; }
		public string DescricaoRespostaWS { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtEnviows { get; set; }
		public int SituacaoIntegracao { get; set; }
	}
}
