/*
 * A plain serializable holder of one string, ChaveComunicacaoNotaFiscalEletronicaServico.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Cadastro_Vinculo_Parametro
	{
		public string ChaveComunicacaoNotaFiscalEletronicaServico { get; set; }
	}
}
