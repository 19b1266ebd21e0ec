/*
 * Plain settable fields: erro is a bool that defaults to false, and every string starts as null
 * until assigned.
 */
using System;

namespace DrateVio.Virtual.Types.SimConsulta
{
	[Serializable]
	public class RetornoWSSimConsulta
	{
		public string chaveacesso { get; set; }
		public string conteudoxml { get; set; }
		public bool erro { get; set; }
		public string mensagem { get; set; }
		public string pis { get; set; }
		public string codigoretorno { get; set; }
		public string rntrc { get; set; }
	}
}
