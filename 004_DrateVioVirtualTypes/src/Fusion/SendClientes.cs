/*
 * One client to send: CPF or CNPJ, name, address, city and state, all held as strings.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class SendClientes
	{
		public string cnpjcpf { get; set; }
		public string nome { get; set; }
		public string endereco { get; set; }
		public string cidade { get; set; }
		public string uf { get; set; }
	}
}
