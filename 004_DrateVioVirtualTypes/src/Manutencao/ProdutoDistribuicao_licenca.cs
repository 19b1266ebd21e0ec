/*
 * Maps one optional varchar token column with BaseTypes change notifications; the token string is
 * stored as given and may be null.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class ProdutoDistribuicao_licenca : BaseTypes
	{
		private string _token;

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
