/*
 * Wraps the single optional varchar column descricao in a BaseTypes property whose setter calls
 * OnPropertyChanging with old and new value before storing, and OnPropertyChanged after.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class OrgaoExpedidorIdentidade : BaseTypes
	{
		private string _Descricao;

		[AtributoCampo(NomeCampo = "descricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Descricao
		{
			get { return _Descricao; }
			set
			{
				OnPropertyChanging("Descricao", _Descricao, value);
				this._Descricao = value;
				OnPropertyChanged("Descricao");
			}
		}
	}
}
