/*
 * Maps one row that holds the qrCode bytes together with the lot keys they belong to (group,
 * company, document type, lot number, sequence and UF) and an insertion time. Each AtributoCampo
 * ties a property to its column name, SQL type and DbType. Every setter hands BaseTypes the
 * property name, the old value and the new value before storing, then the property name again
 * after. No column is marked as primary key.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoLote_DocumentoqrCode : BaseTypes
	{
		/// <summary>
		/// These are backing fields. Writing them directly skips the OnPropertyChanging and
		/// OnPropertyChanged calls that the setters make.
		/// </summary>
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		private int _TipoDocumento;
		private long _NumeroLote;
		/// <summary>
		/// Starts null. The qrcode column is marked Obrigatorio = false, so a row may carry no
		/// bytes.
		/// </summary>
		private byte[] _qrCode;
		private int _Sequencia;
		private string _Uf;

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtInc
		{
			get { return _DtInc; }
			set
			{
				// OnPropertyChanging runs before the assignment so that it still sees the old
				// value beside the new one. Calling it after the assignment would pass the new
				// value twice.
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
		/// The int8 column with DbType.Int64 matches the long property, so lot numbers past
		/// int.MaxValue, such as 3000000000, still fit.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "qrcode", TipoSql = "bytea", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Binary)]
		public byte[] qrCode
		{
			get { return _qrCode; }
			set
			{
				OnPropertyChanging("qrCode", _qrCode, value);
				this._qrCode = value;
				OnPropertyChanged("qrCode");
			}
		}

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

		/// <summary>
		/// Uf and qrCode are the only columns here marked Obrigatorio = false; every other column
		/// is required.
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
	}
}
