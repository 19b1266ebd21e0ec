using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class PagamentoEletronicoFrete_Parcela : BaseTypes
	{
		private string _IdParcelaAdministradora;

		[AtributoCampo(NomeCampo = "idparcelaadministradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string IdParcelaAdministradora
		{
			get { return _IdParcelaAdministradora; }
			set
			{
				OnPropertyChanging("IdParcelaAdministradora", _IdParcelaAdministradora, value);
				this._IdParcelaAdministradora = value;
				OnPropertyChanged("IdParcelaAdministradora");
			}
		}
	}
}
