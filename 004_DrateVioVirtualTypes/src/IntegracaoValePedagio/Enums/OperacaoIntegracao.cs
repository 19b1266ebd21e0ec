using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
	/// <summary>The operation whose address an integration reads from administradorapef_urlwebservice (operacao).</summary>
	public enum OperacaoIntegracao
	{
		Transacao = 1
	}
}
