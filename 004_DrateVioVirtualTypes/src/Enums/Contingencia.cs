using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// The authorizers a unit's contingency parameter (Configuracao.Contingencia) leads to: 1, in
	/// contingency, the virtual contingency service (SVC-AN/SCAN); 2, the state's normal
	/// authorizer, the virtual one (SVAN) for the states that have none of their own.
	/// </summary>
	public static class Contingencia
	{
		public const int SCAN = 1;
		public const int SVAN = 2;
	}
}
