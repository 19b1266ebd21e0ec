/*
 * A licence token: bloq, cnpj, the dtval date, an optional idCli and idProd.
 */
using System;

namespace DrateVio.Virtual.Types.TelnetoIntegra.Licenca
{
	[Serializable]
	public class tokenLicenca
	{
		public int bloq { get; set; }
		public string cnpj { get; set; }
		public DateTime dtval { get; set; }
		public int? idCli { get; set; }
		public int idProd { get; set; }
	}
}
