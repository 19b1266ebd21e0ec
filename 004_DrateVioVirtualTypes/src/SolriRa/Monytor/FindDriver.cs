/*
 * Carries a company code, a Motorista string and password, with no user field.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class FindDriver
	{
		public int Empresa { get; set; }
		public string Motorista { get; set; }
		public string Senha { get; set; }
	}
}
