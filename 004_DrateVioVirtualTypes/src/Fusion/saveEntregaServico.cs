/*
 * A delivery to save: its long id and the client's CPF or CNPJ.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class saveEntregaServico
	{
		public long id { get; set; }
		public string cnpjcpfcliente { get; set; }
	}
}
