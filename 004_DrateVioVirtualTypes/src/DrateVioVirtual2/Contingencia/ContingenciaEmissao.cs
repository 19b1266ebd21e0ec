using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia
{
	/// <summary>Values of a unit's contingency parameter (Configuracao.Contingencia): 1 issues in contingency.</summary>
	public static class ContingenciaEmissao
	{
		public const int Sim = 1;
	}
}
