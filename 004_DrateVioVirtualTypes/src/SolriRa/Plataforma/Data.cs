/*
 * Holds the platform's lookup answer with one RetGerenciadora list per manager. An error can
 * arrive in three forms: Erro as text, error as an untyped object, or errormsg as an ErrorMsg.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class Data
	{
		public string Erro { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Plataforma.RetGerenciadora> brasilrisk { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Plataforma.RetGerenciadora> buonny { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Plataforma.RetGerenciadora> trafegus { get; set; }
		public object error { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Plataforma.ErrorMsg errormsg { get; set; }
	}
}
