/*
 * Describes one error as four strings: field, status code, message and value.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class Error
	{
		public string campo { get; set; }
		public string cod_status { get; set; }
		public string mensagem { get; set; }
		public string valor { get; set; }
	}
}
