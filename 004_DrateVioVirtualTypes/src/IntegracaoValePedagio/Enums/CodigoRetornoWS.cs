using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
	/// <summary>
	/// The code an exchange with the administrator is archived under (valepedagio_arquivo.codigoretornooperacao),
	/// the 0 / 99 that the other integrations write: the answer accepted, or not stored by the administrator.
	/// </summary>
	public static class CodigoRetornoWS
	{
		public const int Aceito = 0;
		public const int NArmazenado = 99;
	}
}
