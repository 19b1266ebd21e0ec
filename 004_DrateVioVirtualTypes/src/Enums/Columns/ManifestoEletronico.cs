using System;

namespace DrateVio.Virtual.Types.Enums.Columns
{
	/// <summary>Colunas de manifestoeletronico que um Select de BLL pode pedir (AddColumn).</summary>
	public enum ManifestoEletronico
	{
		AmbienteEmissaoMDFe,
		Empresa,
		Filial,
		Grupo,
		UfEmissorMDFe
	}
}
