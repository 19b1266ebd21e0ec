/*
 * Holds one record of 25 properties, each backed by a private field and tagged with AtributoCampo
 * giving its lowercase column name, SQL type, DbType and key and required flags. Six attributes
 * set PrimaryKey = true: diferenciadorsequencia, empresa, filial, grupo, sequencia and unidade,
 * all required int4 columns. Every setter calls OnPropertyChanging with the name, old value and
 * new value, stores the value, then calls OnPropertyChanged. Columns marked required use
 * non-nullable types. Optional ones use string, int? or DateTime?, so they can hold null.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class ValePedagio : BaseTypes
	{
		/// <summary>
		/// Fields follow the property order below. The nullable ones (DtCancelamento, IxlaNor,
		/// AdministradoraPEF, DtValidade, UsuarioEmissor) back exactly the non-string columns
		/// marked Obrigatorio = false.
		/// </summary>
		private int _DiferenciadorSequencia;
		private DateTime? _DtCancelamento;
		private DateTime _DtLiberacaoViagem;
		private int _EixoLevantado;
		private int _Empresa;
		private int _Filial;
		private int _FormaPagamento;
		private int _Grupo;
		private int? _IxlaNor;
		private int _Sequencia;
		private int _SituacaoInterno;
		private int _TipoRodagemVeiculo;
		private int _Trajeto;
		private int _Unidade;
		private string _Veiculo;
		private string _SituacaoAdministradora;
		private string _Carreta1;
		private string _Carreta2;
		private string _Carreta3;
		private int? _AdministradoraPEF;
		private DateTime? _DtValidade;
		private string _IDViagemAdministradora;
		private string _NumeroComprovante;
		private int? _UsuarioEmissor;
		private int _IntegracaoAdministradora;

		/// <summary>
		/// One of six properties with PrimaryKey = true; the others are Empresa, Filial, Grupo,
		/// Sequencia and Unidade, and none of the six is nullable.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadorsequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int DiferenciadorSequencia
		{
			get { return _DiferenciadorSequencia; }
			set
			{
				// OnPropertyChanging runs before the field is written, so its second argument is
				// the previous value and its third the incoming one; every setter below keeps this
				// order.
				OnPropertyChanging("DiferenciadorSequencia", _DiferenciadorSequencia, value);
				this._DiferenciadorSequencia = value;
				OnPropertyChanged("DiferenciadorSequencia");
			}
		}

		/// <summary>
		/// This column may be absent, so DateTime? lets an instance hold null instead of
		/// DateTime.MinValue.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtcancelamento", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtCancelamento
		{
			get { return _DtCancelamento; }
			set
			{
				OnPropertyChanging("DtCancelamento", _DtCancelamento, value);
				this._DtCancelamento = value;
				OnPropertyChanged("DtCancelamento");
			}
		}

		/// <summary>
		/// Required timestamp held as non-nullable DateTime; if never assigned it reads
		/// DateTime.MinValue, not null.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtliberacaoviagem", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtLiberacaoViagem
		{
			get { return _DtLiberacaoViagem; }
			set
			{
				OnPropertyChanging("DtLiberacaoViagem", _DtLiberacaoViagem, value);
				this._DtLiberacaoViagem = value;
				OnPropertyChanged("DtLiberacaoViagem");
			}
		}

		[AtributoCampo(NomeCampo = "eixolevantado", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int EixoLevantado
		{
			get { return _EixoLevantado; }
			set
			{
				OnPropertyChanging("EixoLevantado", _EixoLevantado, value);
				this._EixoLevantado = value;
				OnPropertyChanged("EixoLevantado");
			}
		}

		/// <summary>
		/// Key column whose setter notifies like any other, so changing a key part after it was set
		/// still passes the old and new values to OnPropertyChanging.
		/// </summary>
		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Filial
		{
			get { return _Filial; }
			set
			{
				OnPropertyChanging("Filial", _Filial, value);
				this._Filial = value;
				OnPropertyChanged("Filial");
			}
		}

		[AtributoCampo(NomeCampo = "formapagamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int FormaPagamento
		{
			get { return _FormaPagamento; }
			set
			{
				OnPropertyChanging("FormaPagamento", _FormaPagamento, value);
				this._FormaPagamento = value;
				OnPropertyChanged("FormaPagamento");
			}
		}

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		/// <summary>
		/// Optional int4 held as int?. Unlike the required int columns, null here stays distinct
		/// from 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "ixlanor", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? IxlaNor
		{
			get { return _IxlaNor; }
			set
			{
				OnPropertyChanging("IxlaNor", _IxlaNor, value);
				this._IxlaNor = value;
				OnPropertyChanged("IxlaNor");
			}
		}

		/// <summary>
		/// Key column with the same required int4 mapping as DiferenciadorSequencia.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Sequencia
		{
			get { return _Sequencia; }
			set
			{
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		[AtributoCampo(NomeCampo = "situacaointerno", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SituacaoInterno
		{
			get { return _SituacaoInterno; }
			set
			{
				OnPropertyChanging("SituacaoInterno", _SituacaoInterno, value);
				this._SituacaoInterno = value;
				OnPropertyChanged("SituacaoInterno");
			}
		}

		[AtributoCampo(NomeCampo = "tiporodagemveiculo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoRodagemVeiculo
		{
			get { return _TipoRodagemVeiculo; }
			set
			{
				OnPropertyChanging("TipoRodagemVeiculo", _TipoRodagemVeiculo, value);
				this._TipoRodagemVeiculo = value;
				OnPropertyChanged("TipoRodagemVeiculo");
			}
		}

		/// <summary>
		/// Required but not a key. Trajeto_GerenciadoraRisco also has a trajeto column with this
		/// same int4 mapping.
		/// </summary>
		[AtributoCampo(NomeCampo = "trajeto", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Trajeto
		{
			get { return _Trajeto; }
			set
			{
				OnPropertyChanging("Trajeto", _Trajeto, value);
				this._Trajeto = value;
				OnPropertyChanged("Trajeto");
			}
		}

		/// <summary>
		/// Last of the six key columns in declaration order.
		/// </summary>
		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Unidade
		{
			get { return _Unidade; }
			set
			{
				OnPropertyChanging("Unidade", _Unidade, value);
				this._Unidade = value;
				OnPropertyChanged("Unidade");
			}
		}

		/// <summary>
		/// All string columns in this class are Obrigatorio = false, so null is a permitted value
		/// and is what a new instance holds.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "situacaoadministradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string SituacaoAdministradora
		{
			get { return _SituacaoAdministradora; }
			set
			{
				OnPropertyChanging("SituacaoAdministradora", _SituacaoAdministradora, value);
				this._SituacaoAdministradora = value;
				OnPropertyChanged("SituacaoAdministradora");
			}
		}

		/// <summary>
		/// Carreta1, Carreta2 and Carreta3 share the same optional varchar mapping and differ only
		/// in column name; each setter writes only its own field.
		/// </summary>
		[AtributoCampo(NomeCampo = "carreta1", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Carreta1
		{
			get { return _Carreta1; }
			set
			{
				OnPropertyChanging("Carreta1", _Carreta1, value);
				this._Carreta1 = value;
				OnPropertyChanged("Carreta1");
			}
		}

		[AtributoCampo(NomeCampo = "carreta2", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Carreta2
		{
			get { return _Carreta2; }
			set
			{
				OnPropertyChanging("Carreta2", _Carreta2, value);
				this._Carreta2 = value;
				OnPropertyChanged("Carreta2");
			}
		}

		[AtributoCampo(NomeCampo = "carreta3", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Carreta3
		{
			get { return _Carreta3; }
			set
			{
				OnPropertyChanging("Carreta3", _Carreta3, value);
				this._Carreta3 = value;
				OnPropertyChanged("Carreta3");
			}
		}

		/// <summary>
		/// Optional int held as int?, while ValePedagio_Arquivo has a property of the same name
		/// typed as non-nullable int.
		/// </summary>
		[AtributoCampo(NomeCampo = "administradorapef", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? AdministradoraPEF
		{
			get { return _AdministradoraPEF; }
			set
			{
				OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value);
				this._AdministradoraPEF = value;
				OnPropertyChanged("AdministradoraPEF");
			}
		}

		/// <summary>
		/// Second optional timestamp besides dtcancelamento; both use DateTime? so either can be
		/// null independently.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtvalidade", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtValidade
		{
			get { return _DtValidade; }
			set
			{
				OnPropertyChanging("DtValidade", _DtValidade, value);
				this._DtValidade = value;
				OnPropertyChanged("DtValidade");
			}
		}

		[AtributoCampo(NomeCampo = "idviagemadministradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string IDViagemAdministradora
		{
			get { return _IDViagemAdministradora; }
			set
			{
				OnPropertyChanging("IDViagemAdministradora", _IDViagemAdministradora, value);
				this._IDViagemAdministradora = value;
				OnPropertyChanged("IDViagemAdministradora");
			}
		}

		[AtributoCampo(NomeCampo = "numerocomprovante", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroComprovante
		{
			get { return _NumeroComprovante; }
			set
			{
				OnPropertyChanging("NumeroComprovante", _NumeroComprovante, value);
				this._NumeroComprovante = value;
				OnPropertyChanged("NumeroComprovante");
			}
		}

		
		/// <summary>
		/// Optional int4 held as int?, following the same mapping as IxlaNor and AdministradoraPEF.
		/// </summary>
		[AtributoCampo(NomeCampo = "usuarioemissor", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? UsuarioEmissor
		{
			get { return _UsuarioEmissor; }
			set
			{
				OnPropertyChanging("UsuarioEmissor", _UsuarioEmissor, value);
				this._UsuarioEmissor = value;
				OnPropertyChanged("UsuarioEmissor");
			}
		}

		/// <summary>
		/// Last required column, a plain int that reads 0 until assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "integracaoadministradora", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int IntegracaoAdministradora
		{
			get { return _IntegracaoAdministradora; }
			set
			{
				OnPropertyChanging("IntegracaoAdministradora", _IntegracaoAdministradora, value);
				this._IntegracaoAdministradora = value;
				OnPropertyChanged("IntegracaoAdministradora");
			}
		}
	}
}
