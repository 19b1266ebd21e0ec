using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// Values that the database gives a column when a row is written, in place of a value of the object.
	/// </summary>
	public static class BancoDados
	{
		public enum SpecialValues
		{
			DataStatusServico = 1,
			DtHrAtual = 2,
			SystemDateTime = 3
		}
	}
}
