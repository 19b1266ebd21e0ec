/*
 * Holds one GNRE transmission record: batch number, group and company, document type, UF,
 * situation, the inclusion, transmission and due timestamps, and what came back (return code,
 * message, session id). Every value lives in a private field behind a property tagged with
 * AtributoCampo giving its column, SQL type and DbType. Setters call OnPropertyChanging with the
 * old and new value, store, then call OnPropertyChanged. Because no equality check comes first,
 * change tracking sees every assignment, even one that writes the same value.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Gnre_Transmissao : BaseTypes
	{
		/// <summary>
		/// Nullable, so a record without a return code keeps null rather than 0. MensagemRetorno
		/// and idsessao are likewise nullable strings marked not Obrigatorio.
		/// </summary>
		private long? _CodigoRetorno;
		/// <summary>
		/// The three DateTime fields are non-nullable and Obrigatorio. An unset one holds
		/// DateTime.MinValue, not null.
		/// </summary>
		private DateTime _DtInc;
		private DateTime _DtTransmissao;
		private DateTime _DtVencimento;
		private int _Empresa;
		private int _Grupo;
		/// <summary>
		/// A long to match the int8 numerolote column, as the id field is.
		/// </summary>
		private long _NumeroLote;
		private int _Situacao;
		/// <summary>
		/// A plain int with no enum type, so this class accepts any value. Situacao is the same.
		/// </summary>
		private int _TipoDocumento;
		private long _id;
		private string _uf;
		private string _MensagemRetorno;
		private string _idsessao;

		[AtributoCampo(NomeCampo = "codigoretorno", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? CodigoRetorno
		{
			get { return _CodigoRetorno; }
			set
			{
				// The changing hook runs before the store and receives both values, so it can
				// compare them. Nothing skips the call when they are equal.
				OnPropertyChanging("CodigoRetorno", _CodigoRetorno, value);
				this._CodigoRetorno = value;
				OnPropertyChanged("CodigoRetorno");
			}
		}

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtInc
		{
			get { return _DtInc; }
			set
			{
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}

		[AtributoCampo(NomeCampo = "dttransmissao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtTransmissao
		{
			get { return _DtTransmissao; }
			set
			{
				OnPropertyChanging("DtTransmissao", _DtTransmissao, value);
				this._DtTransmissao = value;
				OnPropertyChanged("DtTransmissao");
			}
		}

		[AtributoCampo(NomeCampo = "dtvencimento", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtVencimento
		{
			get { return _DtVencimento; }
			set
			{
				OnPropertyChanging("DtVencimento", _DtVencimento, value);
				this._DtVencimento = value;
				OnPropertyChanged("DtVencimento");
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

		[AtributoCampo(NomeCampo = "numerolote", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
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
		/// No property in this class is flagged PrimaryKey, id included.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long id
		{
			get { return _id; }
			set
			{
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}

		/// <summary>
		/// Varchar with TamanhoSql = 0, so the attribute sets no maximum length for the UF text.
		/// </summary>
		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string uf
		{
			get { return _uf; }
			set
			{
				OnPropertyChanging("uf", _uf, value);
				this._uf = value;
				OnPropertyChanged("uf");
			}
		}

		[AtributoCampo(NomeCampo = "mensagemretorno", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string MensagemRetorno
		{
			get { return _MensagemRetorno; }
			set
			{
				OnPropertyChanging("MensagemRetorno", _MensagemRetorno, value);
				this._MensagemRetorno = value;
				OnPropertyChanged("MensagemRetorno");
			}
		}

		/// <summary>
		/// Kept as varchar text, not a number.
		/// </summary>
		[AtributoCampo(NomeCampo = "idsessao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string idsessao
		{
			get { return _idsessao; }
			set
			{
				OnPropertyChanging("idsessao", _idsessao, value);
				this._idsessao = value;
				OnPropertyChanged("idsessao");
			}
		}
	}
}
