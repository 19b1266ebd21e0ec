/*
 * Carries one trip as flat fields: manager name, shipper and carrier CNPJ, the driver's CPF, and
 * every plate in one list. The start and end dates are strings, and the origin with its state and
 * the destination are plain text. Value and weight totals are decimals that read 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>The monitoring request (solicitacao_monitoramento-grs) of a trip.</summary>
	[Serializable]
	public class SendSM
	{
		public string gerenciadora { get; set; }
		public string cnpj_embarcador { get; set; }
		public string cnpj_transportadora { get; set; }
		public string cpf_motorista { get; set; }
		public List<string> placas { get; set; }
		public string data_inicio { get; set; }
		public string data_fim { get; set; }
		public string origem { get; set; }
		public string uf_origem { get; set; }
		public string destino { get; set; }
		public decimal valor_total { get; set; }
		public decimal peso_total { get; set; }
		public string numero_controle { get; set; }
		public string observacao { get; set; }
	}
}
