/*
 * Holds one optional varchar value; its setter gives OnPropertyChanging the old and new value
 * before storing, then calls OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class ValePedagio_PracaPedagio : BaseTypes
	{
		private string _idpRacaPedagio;

		[AtributoCampo(NomeCampo = "idpracapedagio", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string idpRacaPedagio
		{
			get { return _idpRacaPedagio; }
			set
			{
				OnPropertyChanging("idpRacaPedagio", _idpRacaPedagio, value);
				this._idpRacaPedagio = value;
				OnPropertyChanged("idpRacaPedagio");
			}
		}
	}
}
