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
		private string _Query;
		private byte[] _ConteudoArquivo;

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
