using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// Versão do layout de integração com a gerenciadora: a Apisul 1.00 e a 2.00 seguem por clientes
	/// diferentes (Services.SolriRa.Apisul e Apisul200).
	/// </summary>
	public enum VersaoLayout
	{
		v1_00,
		v2_00
	}
}
