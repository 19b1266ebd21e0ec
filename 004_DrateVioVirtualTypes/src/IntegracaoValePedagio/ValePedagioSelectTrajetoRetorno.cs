/*
 * Holds one row of a trajeto result: an external code, an IBGE code, latitude and longitude, an
 * error flag and its message. Each value sits in a private field behind a property whose
 * AtributoCampo gives its column name, SQL type and DbType. Each setter calls OnPropertyChanging
 * with the name, the old value and the new value, then stores the value, then calls
 * OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable()]
	public class ValePedagioSelectTrajetoRetorno : BaseTypes
	{
		private string _CodigoExterno;
		private int? _CodigoIbge;
		/// <summary>
		/// A plain bool, so a new object reads false until set. Its attribute is the only one in
		/// this class with Obrigatorio = true.
		/// </summary>
		private bool _Erro;
		private decimal? _Latitude;
		private decimal? _Longitude;
		private string _Mensagem;

		[AtributoCampo(NomeCampo = "codigoexterno", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoExterno
		{
			get { return _CodigoExterno; }
			set
			{
				// This call runs before the assignment, so a handler still finds the old value in
				// _CodigoExterno. OnPropertyChanged runs only after the new value is stored. No
				// equality check skips either call, so setting the same value still notifies.
				OnPropertyChanging("CodigoExterno", _CodigoExterno, value);
				this._CodigoExterno = value;
				OnPropertyChanged("CodigoExterno");
			}
		}

		/// <summary>
		/// Being int?, this keeps a missing code as null, distinct from 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoibge", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoIbge
		{
			get { return _CodigoIbge; }
			set
			{
				OnPropertyChanging("CodigoIbge", _CodigoIbge, value);
				this._CodigoIbge = value;
				OnPropertyChanged("CodigoIbge");
			}
		}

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

		/// <summary>
		/// Declared numeric with Decimais = 2, as Longitude is. Being decimal?, a missing
		/// coordinate stays null rather than 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "latitude", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? Latitude
		{
			get { return _Latitude; }
			set
			{
				OnPropertyChanging("Latitude", _Latitude, value);
				this._Latitude = value;
				OnPropertyChanged("Latitude");
			}
		}

		[AtributoCampo(NomeCampo = "longitude", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? Longitude
		{
			get { return _Longitude; }
			set
			{
				OnPropertyChanging("Longitude", _Longitude, value);
				this._Longitude = value;
				OnPropertyChanged("Longitude");
			}
		}

		/// <summary>
		/// Nothing in this class ties this text to Erro. Each is set on its own.
		/// </summary>
		[AtributoCampo(NomeCampo = "mensagem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Mensagem
		{
			get { return _Mensagem; }
			set
			{
				OnPropertyChanging("Mensagem", _Mensagem, value);
				this._Mensagem = value;
				OnPropertyChanged("Mensagem");
			}
		}
	}
}
