using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de notafiscalsaida que um Select de BLL pode pedir (AddColumn).</summary>
	public enum NotaFiscalSaida
	{
		AmbienteEmissaoNFe,
		ChaveAcessoNFe,
		Empresa,
		Filial,
		Grupo,
		NumeroloteNFe,
		UfEmissorNFe
	}
}
