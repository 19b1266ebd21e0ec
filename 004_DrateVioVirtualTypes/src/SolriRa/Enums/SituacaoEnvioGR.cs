using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// Situação de um gerenciamento de risco na gerenciadora (gerenciamentorisco.situacao), gravada
	/// por SolriRa.GravarRetornoGerenciadoraRisco com o retorno de cada integração. Um registro só é
	/// enviado em AguardandoProcessamento; só é cancelado em Autorizado.
	/// </summary>
	public enum SituacaoEnvioGR
	{
		AguardandoProcessamento = 0,
		Enviado = 1,
		EnviadoAguardandoRetorno = 2,
		Aguardando_Aprovacao = 3,
		AguardandoIsca_Retornar = 4,
		Autorizado = 5,
		Rejeitado = 6,
		Cancelado = 7,
		Erro = 8,
		EmMonitoramento = 9,
		Injetado = 10,
		Transmitido = 11,
		RetornadoPlano = 12
	}
}
