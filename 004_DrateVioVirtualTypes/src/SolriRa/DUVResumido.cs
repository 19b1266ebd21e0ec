/*
 * Repeats the DUV key and adds the risk sequence, the risk manager, the send status and the layout
 * version tied to it.
 */
using System;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class DUVResumido
	{
		public int DiferenciadorNumero { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int NumeroSequencia { get; set; }
		public long SequenciaGR { get; set; }
		public int Serie { get; set; }
		public int Unidade { get; set; }
		/// <summary>
		/// XmlSerializer skips TipoDocumento, so an XML round trip loses it and it comes back at
		/// its default.
		/// </summary>
		[XmlIgnore]
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco GerenciadoraRisco { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR SituacaoEnvioGR { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Enums.VersaoLayout VersaoLayout { get; set; }
	}
}
