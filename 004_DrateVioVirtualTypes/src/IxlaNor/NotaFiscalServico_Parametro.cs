using System;
using System.Data;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable()]
	public class NotaFiscalServico_Parametro : BaseTypes
	{
		private string _NomeFormulario;

		[AtributoCampo(NomeCampo = "nomeformulario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFormulario
		{
			get { return _NomeFormulario; }
			set
			{
				OnPropertyChanging("NomeFormulario", _NomeFormulario, value);
				this._NomeFormulario = value;
				OnPropertyChanged("NomeFormulario");
			}
		}
	}
}
