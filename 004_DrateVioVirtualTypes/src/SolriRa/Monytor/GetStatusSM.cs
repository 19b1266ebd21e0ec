/*
 * Holds company, trip id and password, with Usuario an int, unlike CancelaSME's string.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class GetStatusSM
	{
		public int Empresa { get; set; }
		public long IDViagem { get; set; }
		public string Senha { get; set; }
		public int Usuario { get; set; }
	}
}
