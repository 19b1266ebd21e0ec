using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// Ambiente de emissão dos documentos eletrônicos (tpAmb): 1 produção, 2 homologação.
	/// </summary>
	public enum Ambiente
	{
		Producao = 1,
		Homologacao = 2
	}
}
