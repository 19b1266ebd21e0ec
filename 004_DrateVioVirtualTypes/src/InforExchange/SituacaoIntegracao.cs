using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	/// <summary>Situation of a record waiting to go to the Infor integration database (integracaoinfor.situacao).</summary>
	public enum SituacaoIntegracao
	{
		Pendente = 0,
		Enviado = 1,
		Integrado = 2
	}
}
