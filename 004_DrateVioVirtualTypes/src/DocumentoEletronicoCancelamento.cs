/*
 * Holds one BaseTypes row: sent and returned XML text, a response code and description, a protocol
 * number, a justification, and the Serie, NumeroSequencia, Filial and Unidade fields of a
 * document. Every property repeats one pattern: a private backing field, an AtributoCampo giving
 * column name, SQL type, DbType and Obrigatorio flag, and a setter that calls OnPropertyChanging
 * with name, old and new value, stores it, then calls OnPropertyChanged. Nothing validates,
 * converts or derives values, so consistency between fields is left to callers.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// Serializable covers the private fields below; runtime serializers restore fields directly,
	/// so deserializing never runs the setters or their change calls.
	/// </summary>
	[Serializable()]
	public class DocumentoEletronicoCancelamento : BaseTypes
	{
		/// <summary>
		/// Backing fields start at type defaults: null for the strings, the nullable numbers and
		/// _DtProcessamento, 0 for _Empresa, _Grupo, _Sequencia and _TipoDocumento, and the zero
		/// value of Ambiente for _AmbienteEmissao.
		/// </summary>
		private string _XmlEnvio;
		private string _XmlRetornoProcessamento;
		private DrateVio.Virtual.Types.Enums.Ambiente _AmbienteEmissao;
		private string _CnpjCpfCodigoEmissorDocumento;
		private int? _CodigoStatusResposta;
		private string _DescricaoStatusResposta;
		private int? _DiferenciadorNumeroDocumento;
		private DateTime? _DtProcessamento;
		private int _Empresa;
		private int? _FilialDocumento;
		private int _Grupo;
		private string _Justificativa;
		private long? _NumeroProtocolo;
		private int? _NumeroSequenciaDocumento;
		private int _Sequencia;
		private int? _SerieDocumento;
		private int _TipoDocumento;
		private string _Uf;
		private int? _UnidadeDocumento;
		private int? _Usuario;

		/// <summary>
		/// Optional varchar holding XML as plain text; nothing here parses it, so malformed XML is
		/// stored unchanged.
		/// </summary>
		[AtributoCampo(NomeCampo = "xmlenvio", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string XmlEnvio
		{
			get { return _XmlEnvio; }
			set
			{
				// Runs before the assignment so the handler still sees the old value: setting
				// XmlEnvio from null to "<a/>" passes ("XmlEnvio", null, "<a/>").
				OnPropertyChanging("XmlEnvio", _XmlEnvio, value);
				this._XmlEnvio = value;
				// Runs after storing, so a handler reading XmlEnvio gets the new text; with no
				// equality check, re-assigning the same value still fires both calls.
				OnPropertyChanged("XmlEnvio");
			}
		}

		[AtributoCampo(NomeCampo = "xmlretornoprocessamento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string XmlRetornoProcessamento
		{
			get { return _XmlRetornoProcessamento; }
			set
			{
				OnPropertyChanging("XmlRetornoProcessamento", _XmlRetornoProcessamento, value);
				this._XmlRetornoProcessamento = value;
				OnPropertyChanged("XmlRetornoProcessamento");
			}
		}

		/// <summary>
		/// Obrigatorio, and as an enum it is never null: a new instance already reads the zero
		/// value of Ambiente before any assignment.
		/// </summary>
		[AtributoCampo(NomeCampo = "ambienteemissao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao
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
		/// Stored as text, so leading zeros and punctuation stay exactly as given; no format check
		/// happens here.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoemissordocumento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoEmissorDocumento
		{
			get { return _CnpjCpfCodigoEmissorDocumento; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoEmissorDocumento", _CnpjCpfCodigoEmissorDocumento, value);
				this._CnpjCpfCodigoEmissorDocumento = value;
				OnPropertyChanged("CnpjCpfCodigoEmissorDocumento");
			}
		}

		/// <summary>
		/// int? over an int4 column: null means no code is stored, which is distinct from an
		/// explicit 0.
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
		/// Set independently of CodigoStatusResposta; nothing keeps the description in step with
		/// the code.
		/// </summary>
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
		/// First of the nullable document fields, with FilialDocumento, NumeroSequenciaDocumento,
		/// SerieDocumento and UnidadeDocumento; each may be null on its own, since no code links
		/// them.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadornumerodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? DiferenciadorNumeroDocumento
		{
			get { return _DiferenciadorNumeroDocumento; }
			set
			{
				OnPropertyChanging("DiferenciadorNumeroDocumento", _DiferenciadorNumeroDocumento, value);
				this._DiferenciadorNumeroDocumento = value;
				OnPropertyChanged("DiferenciadorNumeroDocumento");
			}
		}

		/// <summary>
		/// Nullable over a timestamp column, so an unset value reads null rather than
		/// DateTime.MinValue.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtprocessamento", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtProcessamento
		{
			get { return _DtProcessamento; }
			set
			{
				OnPropertyChanging("DtProcessamento", _DtProcessamento, value);
				this._DtProcessamento = value;
				OnPropertyChanged("DtProcessamento");
			}
		}

		/// <summary>
		/// Non-nullable and Obrigatorio, so an unset instance reports 0. Example: Empresa = 5 on a
		/// new object calls OnPropertyChanging("Empresa", 0, 5), stores 5, then calls
		/// OnPropertyChanged("Empresa").
		/// </summary>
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

		[AtributoCampo(NomeCampo = "filialdocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? FilialDocumento
		{
			get { return _FilialDocumento; }
			set
			{
				OnPropertyChanging("FilialDocumento", _FilialDocumento, value);
				this._FilialDocumento = value;
				OnPropertyChanged("FilialDocumento");
			}
		}

		/// <summary>
		/// Like Empresa, a plain int whose unset value 0 cannot be told apart from an assigned 0.
		/// </summary>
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

		/// <summary>
		/// Optional free text; null and empty strings are stored as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "justificativa", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Justificativa
		{
			get { return _Justificativa; }
			set
			{
				OnPropertyChanging("Justificativa", _Justificativa, value);
				this._Justificativa = value;
				OnPropertyChanged("Justificativa");
			}
		}

		/// <summary>
		/// long? over an int8 column, so values above int's 2,147,483,647 fit; null when no
		/// protocol is held.
		/// </summary>
		[AtributoCampo(NomeCampo = "numeroprotocolo", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? NumeroProtocolo
		{
			get { return _NumeroProtocolo; }
			set
			{
				OnPropertyChanging("NumeroProtocolo", _NumeroProtocolo, value);
				this._NumeroProtocolo = value;
				OnPropertyChanged("NumeroProtocolo");
			}
		}

		[AtributoCampo(NomeCampo = "numerosequenciadocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? NumeroSequenciaDocumento
		{
			get { return _NumeroSequenciaDocumento; }
			set
			{
				OnPropertyChanging("NumeroSequenciaDocumento", _NumeroSequenciaDocumento, value);
				this._NumeroSequenciaDocumento = value;
				OnPropertyChanged("NumeroSequenciaDocumento");
			}
		}

		/// <summary>
		/// Obrigatorio int; every AtributoCampo in this class has PrimaryKey = false, so no
		/// property here is flagged as a key.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "seriedocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? SerieDocumento
		{
			get { return _SerieDocumento; }
			set
			{
				OnPropertyChanging("SerieDocumento", _SerieDocumento, value);
				this._SerieDocumento = value;
				OnPropertyChanged("SerieDocumento");
			}
		}

		/// <summary>
		/// A plain int rather than the Enums.TipoDocumento type that DocumentoEletronicoGenerico
		/// uses, so any integer is accepted; defaults to 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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
		/// Optional varchar; no length or content rule is applied here.
		/// </summary>
		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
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

		[AtributoCampo(NomeCampo = "unidadedocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? UnidadeDocumento
		{
			get { return _UnidadeDocumento; }
			set
			{
				OnPropertyChanging("UnidadeDocumento", _UnidadeDocumento, value);
				this._UnidadeDocumento = value;
				OnPropertyChanged("UnidadeDocumento");
			}
		}

		/// <summary>
		/// int? here, whereas DocumentoEletronicoLote keeps its Usuario as a string, so values
		/// cannot move between them without conversion.
		/// </summary>
		[AtributoCampo(NomeCampo = "usuario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Usuario
		{
			get { return _Usuario; }
			set
			{
				OnPropertyChanging("Usuario", _Usuario, value);
				this._Usuario = value;
				OnPropertyChanged("Usuario");
			}
		}
	}
}
