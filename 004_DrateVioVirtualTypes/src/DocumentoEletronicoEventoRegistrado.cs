/*
 * Holds an event's values together with the fields of its document as a BaseTypes row: issuer
 * text, UfEmissorDocumento, Empresa, Filial, Grupo, Unidade, type, series, number and
 * differentiator, plus IDEvento, NumeroLote, two sequences, environment, description, user and
 * situation. Each setter calls OnPropertyChanging with name, old and new value, stores the value,
 * then calls OnPropertyChanged; nothing is validated or derived. Only Sequencia, SequenciaEvento
 * and AmbienteEmissao are non-nullable and marked Obrigatorio; every other property may hold null.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// Serializable fields are restored without the setters, so a deserialized object raises no
	/// change calls.
	/// </summary>
	[Serializable()]
	public class DocumentoEletronicoEventoRegistrado : BaseTypes
	{
		/// <summary>
		/// Defaults: null for every string and nullable field, 0 for _Sequencia and
		/// _SequenciaEvento, and the zero value of Ambiente for _AmbienteEmissao.
		/// </summary>
		private string _CnpjCpfCodigoEmissorDocumento;
		private string _UfEmissorDocumento;
		private int? _DiferenciadorNumeroDocumento;
		private int? _DocumentoEletronicoEvento;
		private int? _EmpresaDocumento;
		private int? _FilialDocumento;
		private int? _GrupoDocumento;
		private string _IDEvento;
		private long? _NumeroLote;
		private int? _NumeroSequenciaDocumento;
		private long _Sequencia;
		private int _SequenciaEvento;
		private int? _SerieDocumento;
		private int? _TipoDocumento;
		private int? _UnidadeDocumento;
		private DrateVio.Virtual.Types.Enums.Ambiente _AmbienteEmissao;
		private string _Descricao;
		private int? _CodigoUsuario;
		private int? _SituacaoEvento;

		/// <summary>
		/// Same column name as in DocumentoEletronicoCancelamento, but this class keeps the UF in a
		/// column named ufemissordocumento rather than uf.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoemissordocumento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoEmissorDocumento
		{
			get { return _CnpjCpfCodigoEmissorDocumento; }
			set
			{
				// Called before the field changes so the old text is still passed: from null to
				// "X" it receives ("CnpjCpfCodigoEmissorDocumento", null, "X").
				OnPropertyChanging("CnpjCpfCodigoEmissorDocumento", _CnpjCpfCodigoEmissorDocumento, value);
				this._CnpjCpfCodigoEmissorDocumento = value;
				// Called after the store; with no equality check, assigning the current value
				// fires it again.
				OnPropertyChanged("CnpjCpfCodigoEmissorDocumento");
			}
		}

		/// <summary>
		/// Optional varchar; length and content are not checked here.
		/// </summary>
		[AtributoCampo(NomeCampo = "ufemissordocumento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfEmissorDocumento
		{
			get { return _UfEmissorDocumento; }
			set
			{
				OnPropertyChanging("UfEmissorDocumento", _UfEmissorDocumento, value);
				this._UfEmissorDocumento = value;
				OnPropertyChanged("UfEmissorDocumento");
			}
		}

		/// <summary>
		/// First of the nullable document fields, with EmpresaDocumento, FilialDocumento,
		/// GrupoDocumento, NumeroSequenciaDocumento, SerieDocumento, TipoDocumento and
		/// UnidadeDocumento; each may be null independently.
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
		/// An int? property sharing its name with the DocumentoEletronicoEvento class; inside this
		/// class the simple name resolves to this property, so code here that needs the class must
		/// qualify it with its namespace.
		/// </summary>
		[AtributoCampo(NomeCampo = "documentoeletronicoevento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? DocumentoEletronicoEvento
		{
			get { return _DocumentoEletronicoEvento; }
			set
			{
				OnPropertyChanging("DocumentoEletronicoEvento", _DocumentoEletronicoEvento, value);
				this._DocumentoEletronicoEvento = value;
				OnPropertyChanged("DocumentoEletronicoEvento");
			}
		}

		[AtributoCampo(NomeCampo = "empresadocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? EmpresaDocumento
		{
			get { return _EmpresaDocumento; }
			set
			{
				OnPropertyChanging("EmpresaDocumento", _EmpresaDocumento, value);
				this._EmpresaDocumento = value;
				OnPropertyChanged("EmpresaDocumento");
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
		/// Nullable here, while Grupo is a required int in DocumentoEletronicoCancelamento and
		/// DocumentoEletronicoLote.
		/// </summary>
		[AtributoCampo(NomeCampo = "grupodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? GrupoDocumento
		{
			get { return _GrupoDocumento; }
			set
			{
				OnPropertyChanging("GrupoDocumento", _GrupoDocumento, value);
				this._GrupoDocumento = value;
				OnPropertyChanged("GrupoDocumento");
			}
		}

		/// <summary>
		/// Optional varchar; the id is kept as text and not checked for format or uniqueness here.
		/// </summary>
		[AtributoCampo(NomeCampo = "idevento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string IDEvento
		{
			get { return _IDEvento; }
			set
			{
				OnPropertyChanging("IDEvento", _IDEvento, value);
				this._IDEvento = value;
				OnPropertyChanged("IDEvento");
			}
		}

		/// <summary>
		/// long? on int8, matching the long NumeroLote of DocumentoEletronicoLote, except that null
		/// is allowed here.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerolote", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? NumeroLote
		{
			get { return _NumeroLote; }
			set
			{
				OnPropertyChanging("NumeroLote", _NumeroLote, value);
				this._NumeroLote = value;
				OnPropertyChanged("NumeroLote");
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
		/// long over int8 and Obrigatorio, yet PrimaryKey = false like every column in this class;
		/// a new instance reads 0 until assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long Sequencia
		{
			get { return _Sequencia; }
			set
			{
				// Example: Sequencia = 10 on a new object passes ("Sequencia", 0, 10) here before
				// the field holds 10.
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		/// <summary>
		/// int while Sequencia is long, so a value above 2,147,483,647 cannot be held here.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequenciaevento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SequenciaEvento
		{
			get { return _SequenciaEvento; }
			set
			{
				OnPropertyChanging("SequenciaEvento", _SequenciaEvento, value);
				this._SequenciaEvento = value;
				OnPropertyChanged("SequenciaEvento");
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
		/// int? here, while DocumentoEletronicoGenerico uses the Enums.TipoDocumento type; null
		/// means no type is stored.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? TipoDocumento
		{
			get { return _TipoDocumento; }
			set
			{
				OnPropertyChanging("TipoDocumento", _TipoDocumento, value);
				this._TipoDocumento = value;
				OnPropertyChanged("TipoDocumento");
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
		/// Enum-typed and Obrigatorio; never null, a new instance reads the zero value of Ambiente.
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
		/// Optional free text, stored as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "descricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Descricao
		{
			get { return _Descricao; }
			set
			{
				OnPropertyChanging("Descricao", _Descricao, value);
				this._Descricao = value;
				OnPropertyChanged("Descricao");
			}
		}

		/// <summary>
		/// int? over int4; null and 0 are distinct values.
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
		/// Nullable int; this class gives no meaning to its values and checks no range.
		/// </summary>
		[AtributoCampo(NomeCampo = "situacaoevento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? SituacaoEvento
		{
			get { return _SituacaoEvento; }
			set
			{
				// No equality check precedes this call, so re-assigning the same situation still
				// raises both change calls.
				OnPropertyChanging("SituacaoEvento", _SituacaoEvento, value);
				this._SituacaoEvento = value;
				OnPropertyChanged("SituacaoEvento");
			}
		}
	}
}
