/*
 * Holds the body of a platform answer: an identifier, notices in retorno, an untyped success
 * value, and errors as Erro text, an error object, the erros list or errormsg.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetCorpo
	{
		public string Erro { get; set; }
		public object error { get; set; }
		public List<string> erros { get; set; }
		public string identificador { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Plataforma.Retorno> retorno { get; set; }
		public object sucesso { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ErrorMsg errormsg { get; set; }
	}
}
