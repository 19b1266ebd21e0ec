/*
 * A plain serializable result: an IdentificadorHistorico, an int Status, a Mensagem and a decimal
 * CustoTotal.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Extratta
{
	[Serializable]
	public class retConsultarCustoPedagioRota
	{
		public string IdentificadorHistorico { get; set; }
		public int Status { get; set; }
		public string Mensagem { get; set; }
		public decimal CustoTotal { get; set; }
	}
}
