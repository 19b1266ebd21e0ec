using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetCorpo
	{
		public string Erro { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Plataforma.Error> error { get; set; }
		public string identificador { get; set; }
		public int? retorno { get; set; }
		public bool sucesso { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ErrorMsg errormsg { get; set; }
	}
}
