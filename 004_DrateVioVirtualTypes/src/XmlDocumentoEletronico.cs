/*
 * Holds one imported electronic-document XML row as a BaseTypes entity. Its AtributoCampo
 * attributes give each column's name, SQL type, size, key flag and required flag. Every setter
 * follows the same steps: it passes the property name, the old backing-field value and the new
 * value to OnPropertyChanging, stores the new value, and then names the property to
 * OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// XML of an electronic document (NF-e…) imported into the system, one row per access key
	/// (table xmldocumentoeletronico).
	/// </summary>
	[Serializable()]
	public class XmlDocumentoEletronico : BaseTypes
	{
		/// <summary>
		/// Only the property setters write these backing fields, so a direct field write would skip
		/// both change notifications.
		/// </summary>
		private long _id;
		private int _Grupo;
		private int _Empresa;
		private int _Filial;
		private string _ChaveAcesso;
		private string _NomeArquivo;
		private string _ConteudoXml;
		private int _Origem;

		/// <summary>
		/// id is the only column here marked PrimaryKey; it is an int8 column held in a long.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long id
		{
			get { return _id; }
			set
			{
				// This call comes before the assignment so that _id still holds the old value;
				// assigning first would report the new value as both the old and the new one.
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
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

		/// <summary>
		/// ChaveAcesso is a required varchar with declared size 44, the length of an NF-e access
		/// key.
		/// </summary>
		[AtributoCampo(NomeCampo = "chaveacesso", TipoSql = "varchar", TamanhoSql = 44, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcesso
		{
			get { return _ChaveAcesso; }
			set
			{
				OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value);
				this._ChaveAcesso = value;
				OnPropertyChanged("ChaveAcesso");
			}
		}

		/// <summary>
		/// NomeArquivo is the one optional column in this class (Obrigatorio = false), so it may
		/// stay null; every other column is required.
		/// </summary>
		[AtributoCampo(NomeCampo = "nomearquivo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeArquivo
		{
			get { return _NomeArquivo; }
			set
			{
				OnPropertyChanging("NomeArquivo", _NomeArquivo, value);
				this._NomeArquivo = value;
				OnPropertyChanged("NomeArquivo");
			}
		}

		/// <summary>
		/// ConteudoXml uses the text type with size 0, so the whole XML is kept without a declared
		/// length limit, unlike the size-44 ChaveAcesso.
		/// </summary>
		[AtributoCampo(NomeCampo = "conteudoxml", TipoSql = "text", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string ConteudoXml
		{
			get { return _ConteudoXml; }
			set
			{
				OnPropertyChanging("ConteudoXml", _ConteudoXml, value);
				this._ConteudoXml = value;
				OnPropertyChanged("ConteudoXml");
			}
		}

		/// <summary>Where the XML came from (the importer's caller passes its code, e.g. 3 for SimConsulta).</summary>
		[AtributoCampo(NomeCampo = "origem", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Origem
		{
			get { return _Origem; }
			set
			{
				OnPropertyChanging("Origem", _Origem, value);
				this._Origem = value;
				OnPropertyChanged("Origem");
			}
		}
	}
}
