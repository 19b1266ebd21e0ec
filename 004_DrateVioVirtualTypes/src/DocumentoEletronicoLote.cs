/*
 * Holds one BaseTypes row: key fields, send and response status codes with descriptions, DtEnvio,
 * DtResposta and DtInc, NumeroReciboEntrega, Qtdtentativatransmissao, VersaoLayout, an int
 * environment and contingency text. AtributoCampo flags Empresa, Grupo, NumeroLote, TipoDocumento
 * and Uf as PrimaryKey, so these five together form the declared key. Each setter calls
 * OnPropertyChanging with name, old and new value, stores the value, then calls OnPropertyChanged;
 * no property validates or derives anything.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// Serializable covers the private fields; a deserialized object gets them without running the
	/// setters.
	/// </summary>
	[Serializable()]
	public class DocumentoEletronicoLote : BaseTypes
	{
		/// <summary>
		/// Defaults: null for strings and nullable fields, 0 for the ints and _NumeroLote, and
		/// DateTime.MinValue for _DtEnvio and _DtResposta.
		/// </summary>
		private int? _CodigoStatusEnvio;
		private int? _CodigoStatusResposta;
		private DateTime _DtEnvio;
		private DateTime _DtResposta;
		private int _Empresa;
		private int _Grupo;
		private long _NumeroLote;
		private long? _NumeroReciboEntrega;
		private int _Qtdtentativatransmissao;
		private int? _Situacao;
		private int _TipoDocumento;
		private string _Uf;
		private string _DescricaoStatusEnvio;
		private string _DescricaoStatusResposta;
		private string _Usuario;
		private string _VersaoLayout;
		private int _Filial;
		private int _Unidade;
		private int _AmbienteEmissao;
		private string _ServicoVirtualContingencia;
		private DateTime? _DtInc;

		/// <summary>
		/// int?, so null means no send status code is stored yet, distinct from 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigostatusenvio", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoStatusEnvio
		{
			get { return _CodigoStatusEnvio; }
			set
			{
				OnPropertyChanging("CodigoStatusEnvio", _CodigoStatusEnvio, value);
				this._CodigoStatusEnvio = value;
				OnPropertyChanged("CodigoStatusEnvio");
			}
		}

		/// <summary>
		/// Independent of CodigoStatusEnvio; the two codes and their descriptions are all set
		/// separately.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigostatusresposta", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoStatusResposta
		{
			get { return _CodigoStatusResposta; }
			set
			{
				OnPropertyChanging("CodigoStatusResposta", _CodigoStatusResposta, value);
				this._CodigoStatusResposta = value;
				OnPropertyChanged("CodigoStatusResposta");
			}
		}

		/// <summary>
		/// Non-nullable DateTime: an unset value reads DateTime.MinValue, not null.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtenvio", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtEnvio
		{
			get { return _DtEnvio; }
			set
			{
				OnPropertyChanging("DtEnvio", _DtEnvio, value);
				this._DtEnvio = value;
				OnPropertyChanged("DtEnvio");
			}
		}

		/// <summary>
		/// Same as DtEnvio: never null, so an object never given a value carries DateTime.MinValue.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtresposta", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtResposta
		{
			get { return _DtResposta; }
			set
			{
				OnPropertyChanging("DtResposta", _DtResposta, value);
				this._DtResposta = value;
				OnPropertyChanged("DtResposta");
			}
		}

		/// <summary>
		/// One of five PrimaryKey = true properties, with Grupo, NumeroLote, TipoDocumento and Uf;
		/// a new object reads 0 here.
		/// </summary>
		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
				// Example: Empresa = 3 on a new object calls OnPropertyChanging("Empresa", 0, 3)
				// before the field holds 3.
				OnPropertyChanging("Empresa", _Empresa, value);
				this._Empresa = value;
				OnPropertyChanged("Empresa");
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
		/// long over int8, so values above int's 2,147,483,647 fit; as a key part it is
		/// non-nullable and starts at 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerolote", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long NumeroLote
		{
			get { return _NumeroLote; }
			set
			{
				OnPropertyChanging("NumeroLote", _NumeroLote, value);
				this._NumeroLote = value;
				OnPropertyChanged("NumeroLote");
			}
		}

		/// <summary>
		/// long? on int8; null until a value is assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "numeroreciboentrega", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? NumeroReciboEntrega
		{
			get { return _NumeroReciboEntrega; }
			set
			{
				OnPropertyChanging("NumeroReciboEntrega", _NumeroReciboEntrega, value);
				this._NumeroReciboEntrega = value;
				OnPropertyChanged("NumeroReciboEntrega");
			}
		}

		/// <summary>
		/// Obrigatorio int starting at 0; the class never changes it by itself, so a caller adding
		/// one reads then assigns, and each assignment raises both change calls.
		/// </summary>
		[AtributoCampo(NomeCampo = "qtdtentativatransmissao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Qtdtentativatransmissao
		{
			get { return _Qtdtentativatransmissao; }
			set
			{
				OnPropertyChanging("Qtdtentativatransmissao", _Qtdtentativatransmissao, value);
				this._Qtdtentativatransmissao = value;
				OnPropertyChanged("Qtdtentativatransmissao");
			}
		}

		/// <summary>
		/// int?; no values are defined or checked in this class.
		/// </summary>
		[AtributoCampo(NomeCampo = "situacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Situacao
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
		/// Key part held as a plain int, not the Enums.TipoDocumento type, so any integer is
		/// accepted.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoDocumento
		{
			get { return _TipoDocumento; }
			set
			{
				OnPropertyChanging("TipoDocumento", _TipoDocumento, value);
				this._TipoDocumento = value;
				OnPropertyChanged("TipoDocumento");
			}
		}

		/// <summary>
		/// The only string among the key parts; it starts null on a new object.
		/// </summary>
		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Uf
		{
			get { return _Uf; }
			set
			{
				OnPropertyChanging("Uf", _Uf, value);
				this._Uf = value;
				OnPropertyChanged("Uf");
			}
		}

		[AtributoCampo(NomeCampo = "descricaostatusenvio", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DescricaoStatusEnvio
		{
			get { return _DescricaoStatusEnvio; }
			set
			{
				OnPropertyChanging("DescricaoStatusEnvio", _DescricaoStatusEnvio, value);
				this._DescricaoStatusEnvio = value;
				OnPropertyChanged("DescricaoStatusEnvio");
			}
		}

		[AtributoCampo(NomeCampo = "descricaostatusresposta", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DescricaoStatusResposta
		{
			get { return _DescricaoStatusResposta; }
			set
			{
				OnPropertyChanging("DescricaoStatusResposta", _DescricaoStatusResposta, value);
				this._DescricaoStatusResposta = value;
				OnPropertyChanged("DescricaoStatusResposta");
			}
		}

		/// <summary>
		/// Stored as varchar text here, unlike the int? Usuario of DocumentoEletronicoCancelamento.
		/// </summary>
		[AtributoCampo(NomeCampo = "usuario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Usuario
		{
			get { return _Usuario; }
			set
			{
				OnPropertyChanging("Usuario", _Usuario, value);
				this._Usuario = value;
				OnPropertyChanged("Usuario");
			}
		}

		/// <summary>
		/// Obrigatorio string; a new object holds null until a caller assigns it.
		/// </summary>
		[AtributoCampo(NomeCampo = "versaolayout", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string VersaoLayout
		{
			get { return _VersaoLayout; }
			set
			{
				OnPropertyChanging("VersaoLayout", _VersaoLayout, value);
				this._VersaoLayout = value;
				OnPropertyChanged("VersaoLayout");
			}
		}
		/// <summary>
		/// Obrigatorio int outside the key, like Unidade; both start at 0.
		/// </summary>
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
		/// An int over int4 here, while DocumentoEletronicoCancelamento and
		/// DocumentoEletronicoEventoRegistrado hold the Ambiente enum; moving a value between them
		/// needs a cast.
		/// </summary>
		[AtributoCampo(NomeCampo = "ambienteemissao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int AmbienteEmissao
		{
			get { return _AmbienteEmissao; }
			set
			{
				OnPropertyChanging("AmbienteEmissao", _AmbienteEmissao, value);
				this._AmbienteEmissao = value;
				OnPropertyChanged("AmbienteEmissao");
			}
		}

		/// <summary>
		/// Same column name as in DocumentoEletronicoContingencia; the two properties are separate
		/// and nothing here keeps them in step.
		/// </summary>
		[AtributoCampo(NomeCampo = "servicovirtualcontingencia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ServicoVirtualContingencia
		{
			get { return _ServicoVirtualContingencia; }
			set
			{
				OnPropertyChanging("ServicoVirtualContingencia", _ServicoVirtualContingencia, value);
				this._ServicoVirtualContingencia = value;
				OnPropertyChanged("ServicoVirtualContingencia");
			}
		}

		/// <summary>
		/// Nullable timestamp, unlike DtEnvio and DtResposta, so an unset value reads null.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtInc
		{
			get { return _DtInc; }
			set
			{
				// No equality check: re-assigning the same DtInc still calls OnPropertyChanging
				// and OnPropertyChanged.
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}
	}
}
