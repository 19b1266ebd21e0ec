using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de cadastro_vinculo_parametro que um Select de BLL.Cadastro_Vinculo_Parametro pode pedir (AddColumn).</summary>
	public enum Cadastro_Vinculo_Parametro
	{
		ChaveComunicacaoNotaFiscalEletronicaServico
	}
}
