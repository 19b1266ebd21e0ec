/*
 * Maps one registration row to forty tracked properties, none of them marked PrimaryKey, and nests
 * one enum. Every setter calls BaseTypes.OnPropertyChanging, which adds the property name to a
 * HashSet and raises PropertyChanging before the field changes; PropertyChanged is raised after
 * the change. That set of names is what BaseTypes exposes as the changed fields. Required numeric
 * columns are plain ints that read 0 until set, optional numbers are nullable, and text is string.
 * The C# type, TipoSql and DbType agree in every property: varchar/String, int4/Int32, int8/Int64,
 * numeric/Decimal and timestamp/DateTime.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// BaseTypes marks its tracking collections NonSerialized, so a deserialized Cadastro keeps its
	/// field values and HasRow but reports no changed fields and no custom fields.
	/// </summary>
	[Serializable()]
	public class Cadastro : BaseTypes
	{
		/// <summary>
		/// Backing fields. Only the setters below write them, so a change made straight to a field
		/// skips the change tracking and the events.
		/// </summary>
		private string _CelularSemDdd;
		private int? _Cep;
		private string _Cidade;
		private int _Classificacao;
		private string _Codigo;
		private string _Complemento;
		private string _DddCelular;
		private string _DddFax;
		private string _DddFone;
		private string _Email;
		private string _Endereco;
		private string _FaxSemDdd;
		private string _FoneSemDdd;
		private string _Identidade;
		private string _InscricaoEstadual;
		private string _InscricaoMunicipal;
		private string _NomeFantasia;
		private string _NomeMae;
		private string _NumeroRntrc;
		private string _RazaoSocial;
		private int _Sexo;
		private int _Tipo;
		private string _Bairro;
		private int _EstadoCivil;
		private string _NomePai;
		private string _OrgaoExpedicaoIdentidade;
		private string _PaisNaturalidade;
		private int _TipoContaBancaria;
		private string _CnpjCpfCodigoFavorecido;
		/// <summary>
		/// Latitude and Longitude are decimal?, matching numeric columns declared with two
		/// decimals; null means no coordinate.
		/// </summary>
		private decimal? _Latitude;
		private decimal? _Longitude;
		private string _AgenciaDeposito;
		private int? _BancoDeposito;
		private string _CidadeNaturalidade;
		private string _ContaDeposito;
		/// <summary>
		/// A date of birth held as DateTime? against a timestamp column, so a time of day can
		/// travel with it.
		/// </summary>
		private DateTime? _DtNascimento;
		private long? _IdOrgaoExpedidorIdentidade;
		private int? _Numero;
		private string _Pais;
		private string _Uf;

		/// <summary>
		/// NomeCampo is the property name in lower case, here and in every property below. A loaded
		/// column that matches none of them is kept as a custom field and looked up ignoring case.
		/// </summary>
		[AtributoCampo(NomeCampo = "celularsemddd", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CelularSemDdd
		{
			// Getters return the backing field directly and raise nothing, so reading a property
			// never marks it changed.
			get { return _CelularSemDdd; }
			set
			{
				// Runs before the assignment: the name joins the changed fields, and
				// PropertyChanging handlers still read the old value. The name is added even when
				// value equals the current one, and the HashSet keeps it once however many times
				// the property is set.
				OnPropertyChanging("CelularSemDdd", _CelularSemDdd, value);
				this._CelularSemDdd = value;
				// Raised after the assignment, so PropertyChanged handlers read the new value.
				OnPropertyChanged("CelularSemDdd");
			}
		}

		/// <summary>
		/// A CEP held as int?, so it has digits only and loses leading zeros: 01310100 is stored as
		/// 1310100 and needs padding back to eight digits for display. Null means no CEP.
		/// </summary>
		[AtributoCampo(NomeCampo = "cep", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Cep
		{
			get { return _Cep; }
			set
			{
				OnPropertyChanging("Cep", _Cep, value);
				this._Cep = value;
				OnPropertyChanged("Cep");
			}
		}

		[AtributoCampo(NomeCampo = "cidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Cidade
		{
			get { return _Cidade; }
			set
			{
				OnPropertyChanging("Cidade", _Cidade, value);
				this._Cidade = value;
				OnPropertyChanged("Cidade");
			}
		}

		/// <summary>
		/// Required and non-nullable: a new object reads 0 here until set, and a value that is
		/// never set never enters the changed fields.
		/// </summary>
		[AtributoCampo(NomeCampo = "classificacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Classificacao
		{
			get { return _Classificacao; }
			set
			{
				OnPropertyChanging("Classificacao", _Classificacao, value);
				this._Classificacao = value;
				OnPropertyChanged("Classificacao");
			}
		}

		[AtributoCampo(NomeCampo = "codigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Codigo
		{
			get { return _Codigo; }
			set
			{
				OnPropertyChanging("Codigo", _Codigo, value);
				this._Codigo = value;
				OnPropertyChanged("Codigo");
			}
		}

		[AtributoCampo(NomeCampo = "complemento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Complemento
		{
			get { return _Complemento; }
			set
			{
				OnPropertyChanging("Complemento", _Complemento, value);
				this._Complemento = value;
				OnPropertyChanged("Complemento");
			}
		}

		/// <summary>
		/// The DDD and the number without it are separate varchar columns, so leading zeros survive
		/// here, unlike in Cep.
		/// </summary>
		[AtributoCampo(NomeCampo = "dddcelular", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DddCelular
		{
			get { return _DddCelular; }
			set
			{
				OnPropertyChanging("DddCelular", _DddCelular, value);
				this._DddCelular = value;
				OnPropertyChanged("DddCelular");
			}
		}

		[AtributoCampo(NomeCampo = "dddfax", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DddFax
		{
			get { return _DddFax; }
			set
			{
				OnPropertyChanging("DddFax", _DddFax, value);
				this._DddFax = value;
				OnPropertyChanged("DddFax");
			}
		}

		[AtributoCampo(NomeCampo = "dddfone", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DddFone
		{
			get { return _DddFone; }
			set
			{
				OnPropertyChanging("DddFone", _DddFone, value);
				this._DddFone = value;
				OnPropertyChanged("DddFone");
			}
		}

		/// <summary>
		/// Stored as given, with no trimming or format check, so an empty string and null stay
		/// distinct.
		/// </summary>
		[AtributoCampo(NomeCampo = "email", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Email
		{
			get { return _Email; }
			set
			{
				OnPropertyChanging("Email", _Email, value);
				this._Email = value;
				OnPropertyChanged("Email");
			}
		}

		[AtributoCampo(NomeCampo = "endereco", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Endereco
		{
			get { return _Endereco; }
			set
			{
				OnPropertyChanging("Endereco", _Endereco, value);
				this._Endereco = value;
				OnPropertyChanged("Endereco");
			}
		}

		[AtributoCampo(NomeCampo = "faxsemddd", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string FaxSemDdd
		{
			get { return _FaxSemDdd; }
			set
			{
				OnPropertyChanging("FaxSemDdd", _FaxSemDdd, value);
				this._FaxSemDdd = value;
				OnPropertyChanged("FaxSemDdd");
			}
		}

		[AtributoCampo(NomeCampo = "fonesemddd", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string FoneSemDdd
		{
			get { return _FoneSemDdd; }
			set
			{
				OnPropertyChanging("FoneSemDdd", _FoneSemDdd, value);
				this._FoneSemDdd = value;
				OnPropertyChanged("FoneSemDdd");
			}
		}

		/// <summary>
		/// Identidade, OrgaoExpedicaoIdentidade and IdOrgaoExpedidorIdentidade are independent
		/// columns; setting one does not touch the others.
		/// </summary>
		[AtributoCampo(NomeCampo = "identidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Identidade
		{
			get { return _Identidade; }
			set
			{
				OnPropertyChanging("Identidade", _Identidade, value);
				this._Identidade = value;
				OnPropertyChanged("Identidade");
			}
		}

		[AtributoCampo(NomeCampo = "inscricaoestadual", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string InscricaoEstadual
		{
			get { return _InscricaoEstadual; }
			set
			{
				OnPropertyChanging("InscricaoEstadual", _InscricaoEstadual, value);
				this._InscricaoEstadual = value;
				OnPropertyChanged("InscricaoEstadual");
			}
		}

		[AtributoCampo(NomeCampo = "inscricaomunicipal", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string InscricaoMunicipal
		{
			get { return _InscricaoMunicipal; }
			set
			{
				OnPropertyChanging("InscricaoMunicipal", _InscricaoMunicipal, value);
				this._InscricaoMunicipal = value;
				OnPropertyChanged("InscricaoMunicipal");
			}
		}

		[AtributoCampo(NomeCampo = "nomefantasia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFantasia
		{
			get { return _NomeFantasia; }
			set
			{
				OnPropertyChanging("NomeFantasia", _NomeFantasia, value);
				this._NomeFantasia = value;
				OnPropertyChanged("NomeFantasia");
			}
		}

		[AtributoCampo(NomeCampo = "nomemae", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeMae
		{
			get { return _NomeMae; }
			set
			{
				OnPropertyChanging("NomeMae", _NomeMae, value);
				this._NomeMae = value;
				OnPropertyChanged("NomeMae");
			}
		}

		/// <summary>
		/// Held as text rather than a number, so its digits pass through unchanged.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerorntrc", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroRntrc
		{
			get { return _NumeroRntrc; }
			set
			{
				OnPropertyChanging("NumeroRntrc", _NumeroRntrc, value);
				this._NumeroRntrc = value;
				OnPropertyChanged("NumeroRntrc");
			}
		}

		/// <summary>
		/// RazaoSocial and NomeFantasia are separate optional columns, and either may be null.
		/// </summary>
		[AtributoCampo(NomeCampo = "razaosocial", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string RazaoSocial
		{
			get { return _RazaoSocial; }
			set
			{
				OnPropertyChanging("RazaoSocial", _RazaoSocial, value);
				this._RazaoSocial = value;
				OnPropertyChanged("RazaoSocial");
			}
		}

		/// <summary>
		/// Sexo, Tipo, EstadoCivil and TipoContaBancaria are required ints whose values this class
		/// does not restrict; each reads 0 on a new object until set.
		/// </summary>
		[AtributoCampo(NomeCampo = "sexo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Sexo
		{
			get { return _Sexo; }
			set
			{
				OnPropertyChanging("Sexo", _Sexo, value);
				this._Sexo = value;
				OnPropertyChanged("Sexo");
			}
		}

		[AtributoCampo(NomeCampo = "tipo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Tipo
		{
			get { return _Tipo; }
			set
			{
				OnPropertyChanging("Tipo", _Tipo, value);
				this._Tipo = value;
				OnPropertyChanged("Tipo");
			}
		}

		[AtributoCampo(NomeCampo = "bairro", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Bairro
		{
			get { return _Bairro; }
			set
			{
				OnPropertyChanging("Bairro", _Bairro, value);
				this._Bairro = value;
				OnPropertyChanged("Bairro");
			}
		}

		[AtributoCampo(NomeCampo = "estadocivil", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int EstadoCivil
		{
			get { return _EstadoCivil; }
			set
			{
				OnPropertyChanging("EstadoCivil", _EstadoCivil, value);
				this._EstadoCivil = value;
				OnPropertyChanged("EstadoCivil");
			}
		}

		[AtributoCampo(NomeCampo = "nomepai", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomePai
		{
			get { return _NomePai; }
			set
			{
				OnPropertyChanging("NomePai", _NomePai, value);
				this._NomePai = value;
				OnPropertyChanged("NomePai");
			}
		}

		[AtributoCampo(NomeCampo = "orgaoexpedicaoidentidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string OrgaoExpedicaoIdentidade
		{
			get { return _OrgaoExpedicaoIdentidade; }
			set
			{
				OnPropertyChanging("OrgaoExpedicaoIdentidade", _OrgaoExpedicaoIdentidade, value);
				this._OrgaoExpedicaoIdentidade = value;
				OnPropertyChanged("OrgaoExpedicaoIdentidade");
			}
		}

		/// <summary>
		/// PaisNaturalidade and CidadeNaturalidade are text columns apart from Pais and Cidade;
		/// setting one pair does not change the other.
		/// </summary>
		[AtributoCampo(NomeCampo = "paisnaturalidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PaisNaturalidade
		{
			get { return _PaisNaturalidade; }
			set
			{
				OnPropertyChanging("PaisNaturalidade", _PaisNaturalidade, value);
				this._PaisNaturalidade = value;
				OnPropertyChanged("PaisNaturalidade");
			}
		}

		[AtributoCampo(NomeCampo = "tipocontabancaria", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoContaBancaria
		{
			get { return _TipoContaBancaria; }
			set
			{
				OnPropertyChanging("TipoContaBancaria", _TipoContaBancaria, value);
				this._TipoContaBancaria = value;
				OnPropertyChanged("TipoContaBancaria");
			}
		}

		[AtributoCampo(NomeCampo = "cnpjcpfcodigofavorecido", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoFavorecido
		{
			get { return _CnpjCpfCodigoFavorecido; }
			set
			{
				// A plain varchar; the setter checks neither its format nor whether another row
				// holds the same code.
				OnPropertyChanging("CnpjCpfCodigoFavorecido", _CnpjCpfCodigoFavorecido, value);
				this._CnpjCpfCodigoFavorecido = value;
				OnPropertyChanged("CnpjCpfCodigoFavorecido");
			}
		}

		/// <summary>
		/// Decimais = 2 is column metadata only; the setter stores the decimal as given, without
		/// rounding.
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

		/// <summary>
		/// Mapped the same way as Latitude. The two are set independently, so one may be null while
		/// the other holds a value.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "agenciadeposito", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string AgenciaDeposito
		{
			get { return _AgenciaDeposito; }
			set
			{
				OnPropertyChanging("AgenciaDeposito", _AgenciaDeposito, value);
				this._AgenciaDeposito = value;
				OnPropertyChanged("AgenciaDeposito");
			}
		}

		/// <summary>
		/// The bank is an int? while AgenciaDeposito and ContaDeposito are strings, so agency and
		/// account keep any leading zeros or non-digit characters.
		/// </summary>
		[AtributoCampo(NomeCampo = "bancodeposito", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? BancoDeposito
		{
			get { return _BancoDeposito; }
			set
			{
				OnPropertyChanging("BancoDeposito", _BancoDeposito, value);
				this._BancoDeposito = value;
				OnPropertyChanged("BancoDeposito");
			}
		}

		[AtributoCampo(NomeCampo = "cidadenaturalidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeNaturalidade
		{
			get { return _CidadeNaturalidade; }
			set
			{
				OnPropertyChanging("CidadeNaturalidade", _CidadeNaturalidade, value);
				this._CidadeNaturalidade = value;
				OnPropertyChanged("CidadeNaturalidade");
			}
		}

		[AtributoCampo(NomeCampo = "contadeposito", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ContaDeposito
		{
			get { return _ContaDeposito; }
			set
			{
				OnPropertyChanging("ContaDeposito", _ContaDeposito, value);
				this._ContaDeposito = value;
				OnPropertyChanged("ContaDeposito");
			}
		}

		[AtributoCampo(NomeCampo = "dtnascimento", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtNascimento
		{
			get { return _DtNascimento; }
			set
			{
				// OnPropertyChanging receives the old and new value boxed as objects but uses only
				// the name, so the values are neither compared nor kept.
				OnPropertyChanging("DtNascimento", _DtNascimento, value);
				this._DtNascimento = value;
				OnPropertyChanged("DtNascimento");
			}
		}

		/// <summary>
		/// An int8 column mapped to long? with DbType.Int64; null means no id is set.
		/// </summary>
		[AtributoCampo(NomeCampo = "idorgaoexpedidoridentidade", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? IdOrgaoExpedidorIdentidade
		{
			get { return _IdOrgaoExpedidorIdentidade; }
			set
			{
				OnPropertyChanging("IdOrgaoExpedidorIdentidade", _IdOrgaoExpedidorIdentidade, value);
				this._IdOrgaoExpedidorIdentidade = value;
				OnPropertyChanged("IdOrgaoExpedidorIdentidade");
			}
		}

		/// <summary>
		/// Here numero is an optional, non-key column held as int?, unlike the key column of the
		/// same name in Afretamento.
		/// </summary>
		[AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Numero
		{
			get { return _Numero; }
			set
			{
				// Setting Numero to null is recorded as a change like any other value.
				OnPropertyChanging("Numero", _Numero, value);
				this._Numero = value;
				OnPropertyChanged("Numero");
			}
		}

		/// <summary>
		/// Pais and Uf are free varchar; the setters check neither length nor case.
		/// </summary>
		[AtributoCampo(NomeCampo = "pais", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Pais
		{
			get { return _Pais; }
			set
			{
				OnPropertyChanging("Pais", _Pais, value);
				this._Pais = value;
				OnPropertyChanged("Pais");
			}
		}

		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Uf
		{
			get { return _Uf; }
			set
			{
				// If LimpaAlteracoes or Dispose cleared the changed fields, this call creates a
				// fresh set, so only properties set afterwards count as changed.
				OnPropertyChanging("Uf", _Uf, value);
				this._Uf = value;
				// Raised even when the value did not change, since nothing compares the old and
				// new values.
				OnPropertyChanged("Uf");
			}
		}

		
		/// <summary>
		/// Nested under Cadastro, so inside this class the simple name Enums binds to this type
		/// first. This hides any other type or namespace named Enums, such as the one BaseTypes
		/// reaches through Enums.BancoDados.
		/// </summary>
		public static class Enums
		{
			/// <summary>What a card of the registration is used for.</summary>
			public enum Utilizacao
			{
				/// <summary>
				/// Values start at 1, so default(Utilizacao), which is 0, matches no member; a
				/// field of this type that is never set holds that 0.
				/// </summary>
				SemParar = 1,
				SemPararEConectaCar = 2
			}
		}
	}
}
