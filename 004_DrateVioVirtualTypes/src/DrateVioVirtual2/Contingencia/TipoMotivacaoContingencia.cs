using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia
{
	/// <summary>Why a branch entered contingency.</summary>
	public enum TipoMotivacaoContingencia
	{
		Sem_Tem_Certeza_Transmissao = 1
	}
}
