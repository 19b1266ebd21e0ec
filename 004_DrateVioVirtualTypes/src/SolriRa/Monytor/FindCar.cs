/*
 * Carries a company code, plate and password, with no user field.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class FindCar
	{
		public int Empresa { get; set; }
		public string Placa { get; set; }
		public string Senha { get; set; }
	}
}
