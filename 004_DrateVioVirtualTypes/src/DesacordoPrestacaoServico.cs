/*
 * Holds a single ChaveAcesso string for a BaseTypes row; its setter passes the old and new value
 * to OnPropertyChanging before storing, then calls OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DesacordoPrestacaoServico : BaseTypes
	{
		private string _ChaveAcesso;

		[AtributoCampo(NomeCampo = "chaveacesso", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcesso
		{
			get { return _ChaveAcesso; }
			set
			{
				OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value);
				this._ChaveAcesso = value;
				OnPropertyChanged("ChaveAcesso");
			}
		}
	}
}
