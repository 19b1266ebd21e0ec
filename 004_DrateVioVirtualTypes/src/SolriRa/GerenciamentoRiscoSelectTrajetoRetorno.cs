/*
 * A route row of a risk management query: description, optional route-map sequence and vehicle,
 * error flag and message.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class GerenciamentoRiscoSelectTrajetoRetorno
	{
		public string Descricao { get; set; }
		public bool Erro { get; set; }
		public int? SequenciaRotograma { get; set; }
		public string VeiculoRotograma { get; set; }
		public string Mensagem { get; set; }
	}
}
