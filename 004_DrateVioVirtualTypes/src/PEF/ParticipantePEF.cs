using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>
	/// A party of the freight contract (payer, owner of a trailer, payee of the advance): a
	/// registration (Cadastro), as the administrators' integrations send it.
	/// </summary>
	[Serializable]
	public class ParticipantePEF : DrateVio.Virtual.Types.Cadastro
	{
	}
}
