/*
 * Maps a load row received through the fusion integration onto properties. The row holds dates,
 * company keys, two status codes, an external load code, the vehicle, the web service reply and an
 * optional link to a number. Each property is tagged with its column for the data layer. Each
 * setter reports the old and new value to BaseTypes before storing and the name after. The
 * non-nullable DateTime and int columns are required, while the link date and linked number are
 * nullable, so a row without a link keeps nulls.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class Integracaofusion_Carga : BaseTypes
	{
		/// <summary>
		/// Required timestamps map to non-nullable DateTime, so DtInc and DtCarga hold
		/// DateTime.MinValue until they are assigned.
		/// </summary>
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		/// <summary>
		/// These are two separate int status columns; the setters accept any integer and do not
		/// relate one to the other.
		/// </summary>
		private int _Situacao;
		private int _SituacaoConfirmacaoFusion;
		private string _CodigoexternoCarga;
		private DateTime _DtCarga;
		/// <summary>
		/// DtVinculacao and NumeroVinculado are the only nullable value-type fields; null stands
		/// for no stored value rather than 0 or MinValue.
		/// </summary>
		private DateTime? _DtVinculacao;
		private int? _NumeroVinculado;
		private string _Retornows;
		private string _TipoCargafusion;
		private string _Veiculo;
		private int _id;

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtInc
		{
			get { return _DtInc; }
			set
			{
				// The old value is passed before the assignment; reordering these three lines
				// would report the new value as the old one.
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}

		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
				OnPropertyChanging("Empresa", _Empresa, value);
				this._Empresa = value;
				OnPropertyChanged("Empresa");
			}
		}

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return _Grupo; }
			set
			{
				OnPropertyChanging("Grupo", _Grupo, value);
				this._Grupo = value;
				OnPropertyChanged("Grupo");
			}
		}

		[AtributoCampo(NomeCampo = "situacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Situacao
		{
			get { return _Situacao; }
			set
			{
				OnPropertyChanging("Situacao", _Situacao, value);
				this._Situacao = value;
				OnPropertyChanged("Situacao");
			}
		}

		/// <summary>
		/// Required int4; the setter does not check the value against any set of codes.
		/// </summary>
		[AtributoCampo(NomeCampo = "situacaoconfirmacaofusion", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SituacaoConfirmacaoFusion
		{
			get { return _SituacaoConfirmacaoFusion; }
			set
			{
				OnPropertyChanging("SituacaoConfirmacaoFusion", _SituacaoConfirmacaoFusion, value);
				this._SituacaoConfirmacaoFusion = value;
				OnPropertyChanged("SituacaoConfirmacaoFusion");
			}
		}

		/// <summary>
		/// Optional varchar; the text is stored as given, with no trimming or length check in the
		/// setter.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoexternocarga", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoexternoCarga
		{
			get { return _CodigoexternoCarga; }
			set
			{
				OnPropertyChanging("CodigoexternoCarga", _CodigoexternoCarga, value);
				this._CodigoexternoCarga = value;
				OnPropertyChanged("CodigoexternoCarga");
			}
		}

		[AtributoCampo(NomeCampo = "dtcarga", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtCarga
		{
			get { return _DtCarga; }
			set
			{
				OnPropertyChanging("DtCarga", _DtCarga, value);
				this._DtCarga = value;
				OnPropertyChanged("DtCarga");
			}
		}

		[AtributoCampo(NomeCampo = "dtvinculacao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtVinculacao
		{
			get { return _DtVinculacao; }
			set
			{
				OnPropertyChanging("DtVinculacao", _DtVinculacao, value);
				this._DtVinculacao = value;
				OnPropertyChanged("DtVinculacao");
			}
		}

		/// <summary>
		/// Nullable int4 column paired with DtVinculacao; the setters do not require the two to be
		/// set together.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerovinculado", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? NumeroVinculado
		{
			get { return _NumeroVinculado; }
			set
			{
				OnPropertyChanging("NumeroVinculado", _NumeroVinculado, value);
				this._NumeroVinculado = value;
				OnPropertyChanged("NumeroVinculado");
			}
		}

		/// <summary>
		/// Optional text of the web service reply; like the other varchar columns here, its
		/// attribute gives TamanhoSql = 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "retornows", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Retornows
		{
			get { return _Retornows; }
			set
			{
				OnPropertyChanging("Retornows", _Retornows, value);
				this._Retornows = value;
				OnPropertyChanged("Retornows");
			}
		}

		[AtributoCampo(NomeCampo = "tipocargafusion", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TipoCargafusion
		{
			get { return _TipoCargafusion; }
			set
			{
				OnPropertyChanging("TipoCargafusion", _TipoCargafusion, value);
				this._TipoCargafusion = value;
				OnPropertyChanged("TipoCargafusion");
			}
		}

		[AtributoCampo(NomeCampo = "veiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Veiculo
		{
			get { return _Veiculo; }
			set
			{
				OnPropertyChanging("Veiculo", _Veiculo, value);
				this._Veiculo = value;
				OnPropertyChanged("Veiculo");
			}
		}

		/// <summary>
		/// Required int4 id; PrimaryKey = false on every attribute in this class, this one
		/// included.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int id
		{
			get { return _id; }
			set
			{
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}
	}
}
