/*
 * Pairs a name with a value, both strings, without change tracking.
 */
using System;

namespace DrateVio.Virtual.Types.Arquivo
{
	[Serializable]
	public class FilaImpressao_Parametro
	{
		public string Nome { get; set; }
		public string Valor { get; set; }
	}
}
