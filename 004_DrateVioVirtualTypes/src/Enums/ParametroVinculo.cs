using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>The kind of a registration's link parameters (cadastro_vinculo_parametro.vinculo).</summary>
	public enum ParametroVinculo
	{
		/// <summary>Filial F01 >> Cobrança Serviço - NFS-e.</summary>
		Cobrança_Serv___NFS_e = 1
	}
}
