using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de conhecimento que um Select de BLL pode pedir (AddColumn).</summary>
	public enum Conhecimento
	{
		AmbienteEmissaoCTe,
		Empresa,
		Filial,
		Grupo,
		NumeroLoteCTe,
		UfEmissorCTe
	}
}
