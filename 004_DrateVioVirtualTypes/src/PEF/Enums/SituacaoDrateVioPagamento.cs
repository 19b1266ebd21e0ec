using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where an instalment stands as an administrator reports it, mapped through administradorapef_situacao (tipo "Parcela").</summary>
	public enum SituacaoDrateVioPagamento
	{
		Pago = 1
	}
}
