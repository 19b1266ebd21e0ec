using System;
using System.Data;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia
{
	[Serializable()]
	public class FncDocumentoEletronicoContingenciaFilialEntrar : BaseTypes
	{
		private bool _Erro;

		[AtributoCampo(NomeCampo = "erro", TipoSql = "bool", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool Erro
		{
			get { return _Erro; }
			set
			{
				OnPropertyChanging("Erro", _Erro, value);
				this._Erro = value;
				OnPropertyChanged("Erro");
			}
		}
	}
}
