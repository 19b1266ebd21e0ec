/*
 * Each setter passes the property name, the old value and the new value to OnPropertyChanging
 * before storing, then calls OnPropertyChanged with the name.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// A report file kept in the database (relatorio) by folder and name, with the time it was last changed.
	/// </summary>
	[Serializable()]
	public class Relatorio : BaseTypes
	{
		private string _Nome;
		private byte[] _Arquivo;
		private DateTime _DtmodificAcaoArquivo;

		/// <summary>
		/// Nome is the only property flagged PrimaryKey, but Obrigatorio stays false on it.
		/// </summary>
		[AtributoCampo(NomeCampo = "nome", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Nome
		{
			get { return _Nome; }
			set
			{
				OnPropertyChanging("Nome", _Nome, value);
				this._Nome = value;
				OnPropertyChanged("Nome");
			}
		}

		/// <summary>
		/// The setter keeps the caller's array reference and makes no copy, so later edits to that
		/// array change Arquivo without any change notification.
		/// </summary>
		[AtributoCampo(NomeCampo = "arquivo", TipoSql = "bytea", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Binary)]
		public byte[] Arquivo
		{
			get { return _Arquivo; }
			set
			{
				OnPropertyChanging("Arquivo", _Arquivo, value);
				this._Arquivo = value;
				OnPropertyChanged("Arquivo");
			}
		}

		/// <summary>
		/// As a DateTime this is never null; until it is set it holds DateTime.MinValue.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtmodificacaoarquivo", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtmodificAcaoArquivo
		{
			get { return _DtmodificAcaoArquivo; }
			set
			{
				OnPropertyChanging("DtmodificAcaoArquivo", _DtmodificAcaoArquivo, value);
				this._DtmodificAcaoArquivo = value;
				OnPropertyChanged("DtmodificAcaoArquivo");
			}
		}
	}
}
