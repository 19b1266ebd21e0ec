using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// Marks a property of a request to GPS Pamcary (Services.Shared.Pamcard.GetFieldsTO2): the key it
	/// goes under, its decimals, date mask, size and the pattern its formatted value must match.
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class AtributoCampoPEF : Attribute
	{
		public int Decimais { get; set; }
		public string Mascara { get; set; }
		public string Nome { get; set; }
		public bool Resolucao5867_2019 { get; set; }
		public int Tamanho { get; set; }
		public string ValidadorRegex { get; set; }
	}
}
