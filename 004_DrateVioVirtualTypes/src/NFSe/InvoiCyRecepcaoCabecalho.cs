/*
 * Header holding three string fields: EmpCK, EmpCO and EmpPK.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class InvoiCyRecepcaoCabecalho
	{
		public string EmpCK { get; set; }
		public string EmpCO { get; set; }
		public string EmpPK { get; set; }
	}
}
