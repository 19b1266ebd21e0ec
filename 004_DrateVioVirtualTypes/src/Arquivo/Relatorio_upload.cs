using System;
using System.Data;

namespace DrateVio.Virtual.Types.Arquivo
{
	/// <summary>
	/// A report file uploaded for printing (arquivo.relatorio_upload): its form name and author, the label query it runs and its content.
	/// </summary>
	[Serializable()]
	public class Relatorio_upload : BaseTypes
	{
		private long _id;
		private int? _AutorFormulario;
		private string _NomeFormulario;
		private string _Query;
		private byte[] _ConteudoArquivo;

		[AtributoCampo(NomeCampo = "id", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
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

		[AtributoCampo(NomeCampo = "autorformulario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? AutorFormulario
		{
			get { return _AutorFormulario; }
			set
			{
				OnPropertyChanging("AutorFormulario", _AutorFormulario, value);
				this._AutorFormulario = value;
				OnPropertyChanged("AutorFormulario");
			}
		}

		[AtributoCampo(NomeCampo = "nomeformulario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFormulario
		{
			get { return _NomeFormulario; }
			set
			{
				OnPropertyChanging("NomeFormulario", _NomeFormulario, value);
				this._NomeFormulario = value;
				OnPropertyChanged("NomeFormulario");
			}
		}

		[AtributoCampo(NomeCampo = "query", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Query
		{
			get { return _Query; }
			set
			{
				OnPropertyChanging("Query", _Query, value);
				this._Query = value;
				OnPropertyChanged("Query");
			}
		}

		[AtributoCampo(NomeCampo = "conteudoarquivo", TipoSql = "bytea", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Binary)]
		public byte[] ConteudoArquivo
		{
			get { return _ConteudoArquivo; }
			set
			{
				OnPropertyChanging("ConteudoArquivo", _ConteudoArquivo, value);
				this._ConteudoArquivo = value;
				OnPropertyChanged("ConteudoArquivo");
			}
		}
	}
}
