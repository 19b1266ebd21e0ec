using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>The kind of a freight item (PEF.FreteItem.Tipo): 1 an additional fee, added to the operation's
	/// total; 2 the diesel fee, taken from it.</summary>
	public enum Classificacao_FreteItem
	{
		TaxaAdicional = 1,
		TaxaDiesel = 2
	}
}
