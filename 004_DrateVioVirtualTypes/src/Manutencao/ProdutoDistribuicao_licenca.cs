using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class ProdutoDistribuicao_licenca : BaseTypes
	{
		private bool _HasRow;
		private string _token;

		public bool HasRow
		{
			get { return _HasRow; }
			set { _HasRow = value; }
		}

		[AtributoCampo(NomeCampo = "token", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string token
		{
			get { return _token; }
			set
			{
				OnPropertyChanging("token", _token, value);
				this._token = value;
				OnPropertyChanged("token");
			}
		}
	}
}
