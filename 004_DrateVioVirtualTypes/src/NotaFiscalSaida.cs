/*
 * Holds one outgoing invoice row as observable properties whose attributes describe the matching
 * database column: name, SQL type, DbType and whether a value is required. Each property keeps its
 * value in a private backing field, and each setter routes the write through the BaseTypes hooks:
 * OnPropertyChanging receives the property name with the old and new value before the field
 * changes, then OnPropertyChanged receives the name after it. Required columns are plain int;
 * optional ones are string or nullable types, so an unset optional value reads as null rather than
 * zero.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class NotaFiscalSaida : BaseTypes
	{
		/// <summary>
		/// Backing fields; only the property setters below assign them, so reading a property never
		/// triggers the change hooks.
		/// </summary>
		private string _ChaveAcessoNFe;
		private string _CnpjCpfCodigo;
		private int _Numero;
		private string _CnpjCpfCodigoEmissor;
		private int? _CodigoUsuario;
		private int _DiferenciadorNumero;
		private int _Empresa;
		private int _Filial;
		private int _Grupo;
		private int _Serie;
		private int _Unidade;
		private int _EmissaoEletronica;
		private string _UfEmissorNFe;
		private long? _NumeroLoteNFe;
		private int? _AmbienteEmissaoNFe;

		/// <summary>
		/// TamanhoSql is 0 on every column here, the varchar ones included, and ValorPadrao is null
		/// and Decimais 0 throughout, so these attributes declare no length, default or scale.
		/// </summary>
		[AtributoCampo(NomeCampo = "chaveacessonfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcessoNFe
		{
			get { return _ChaveAcessoNFe; }
			set
			{
				// The old value is passed before the assignment so the hook can compare it with
				// the new one; moving this call below the assignment would hand it the new value
				// twice.
				OnPropertyChanging("ChaveAcessoNFe", _ChaveAcessoNFe, value);
				this._ChaveAcessoNFe = value;
				// Called only once the field holds the new value, so a listener reading
				// ChaveAcessoNFe sees the update; the setter does not compare values, so assigning
				// an equal value still calls both hooks.
				OnPropertyChanged("ChaveAcessoNFe");
			}
		}

		[AtributoCampo(NomeCampo = "cnpjcpfcodigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigo
		{
			get { return _CnpjCpfCodigo; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value);
				this._CnpjCpfCodigo = value;
				OnPropertyChanged("CnpjCpfCodigo");
			}
		}

		/// <summary>
		/// Numero is required and a plain int, so an invoice not yet numbered holds 0, not null.
		/// </summary>
		[AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Numero
		{
			get { return _Numero; }
			set
			{
				OnPropertyChanging("Numero", _Numero, value);
				this._Numero = value;
				OnPropertyChanged("Numero");
			}
		}

		[AtributoCampo(NomeCampo = "cnpjcpfcodigoemissor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoEmissor
		{
			get { return _CnpjCpfCodigoEmissor; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value);
				this._CnpjCpfCodigoEmissor = value;
				OnPropertyChanged("CnpjCpfCodigoEmissor");
			}
		}

		/// <summary>
		/// Nullable int for an optional int4 column: null means no value was given, which stays
		/// distinct from a user code of 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigousuario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoUsuario
		{
			get { return _CodigoUsuario; }
			set
			{
				OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value);
				this._CodigoUsuario = value;
				OnPropertyChanged("CodigoUsuario");
			}
		}

		/// <summary>
		/// Required like Numero, Serie, Empresa, Filial, Grupo and Unidade; each of these is 0 on a
		/// new instance until it is set.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadornumero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int DiferenciadorNumero
		{
			get { return _DiferenciadorNumero; }
			set
			{
				OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value);
				this._DiferenciadorNumero = value;
				OnPropertyChanged("DiferenciadorNumero");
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

		[AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "serie", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Serie
		{
			get { return _Serie; }
			set
			{
				OnPropertyChanging("Serie", _Serie, value);
				this._Serie = value;
				OnPropertyChanged("Serie");
			}
		}

		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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
		/// A required int4 column held as int rather than bool; a new instance holds 0 until set.
		/// </summary>
		[AtributoCampo(NomeCampo = "emissaoeletronica", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int EmissaoEletronica
		{
			get { return _EmissaoEletronica; }
			set
			{
				OnPropertyChanging("EmissaoEletronica", _EmissaoEletronica, value);
				this._EmissaoEletronica = value;
				OnPropertyChanged("EmissaoEletronica");
			}
		}
		[AtributoCampo(NomeCampo = "ufemissornfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfEmissorNFe
		{
			get { return _UfEmissorNFe; }
			set
			{
				OnPropertyChanging("UfEmissorNFe", _UfEmissorNFe, value);
				this._UfEmissorNFe = value;
				OnPropertyChanged("UfEmissorNFe");
			}
		}

		/// <summary>
		/// long? to match the int8 column: the lot number can exceed the int range (above
		/// 2,147,483,647), and null means no value.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerolotenfe", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? NumeroLoteNFe
		{
			get { return _NumeroLoteNFe; }
			set
			{
				OnPropertyChanging("NumeroLoteNFe", _NumeroLoteNFe, value);
				this._NumeroLoteNFe = value;
				OnPropertyChanged("NumeroLoteNFe");
			}
		}

		/// <summary>
		/// Optional int4 like CodigoUsuario; null keeps an unset value apart from any numbered
		/// environment.
		/// </summary>
		[AtributoCampo(NomeCampo = "ambienteemissaonfe", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? AmbienteEmissaoNFe
		{
			get { return _AmbienteEmissaoNFe; }
			set
			{
				OnPropertyChanging("AmbienteEmissaoNFe", _AmbienteEmissaoNFe, value);
				this._AmbienteEmissaoNFe = value;
				OnPropertyChanged("AmbienteEmissaoNFe");
			}
		}
	}
}
