/*
 * Maps one row to four tracked properties, with id, an int8 column held as long, as its only
 * primary key part. The setters follow the BaseTypes order: the name is recorded and
 * PropertyChanging raised before the assignment, and PropertyChanged after it.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Arquivo
{
	/// <summary>
	/// A report of the print queue (arquivo.relatorio): its name, the kind of file it prints (1 a
	/// report, 2 a label) and its paper type.
	/// </summary>
	[Serializable()]
	public class Relatorio : BaseTypes
	{
		private long _id;
		private string _NomeRelatorio;
		private int _TipoArquivoImpressao;
		private int? _TipoPapelImpressora;

		/// <summary>
		/// As a long, the key reads 0 on a new object, so the value alone can't tell 0 from an
		/// unset key.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "nomerelatorio", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeRelatorio
		{
			get { return _NomeRelatorio; }
			set
			{
				OnPropertyChanging("NomeRelatorio", _NomeRelatorio, value);
				this._NomeRelatorio = value;
				OnPropertyChanged("NomeRelatorio");
			}
		}

		/// <summary>
		/// Required and non-nullable: a new object reads 0 here, which is neither of the values the
		/// class summary lists, until it is set.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipoarquivoimpressao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoArquivoImpressao
		{
			get { return _TipoArquivoImpressao; }
			set
			{
				OnPropertyChanging("TipoArquivoImpressao", _TipoArquivoImpressao, value);
				this._TipoArquivoImpressao = value;
				OnPropertyChanged("TipoArquivoImpressao");
			}
		}

		/// <summary>
		/// Nullable, so null stands for an unset paper type rather than 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipopapelimpressora", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? TipoPapelImpressora
		{
			get { return _TipoPapelImpressora; }
			set
			{
				OnPropertyChanging("TipoPapelImpressora", _TipoPapelImpressora, value);
				this._TipoPapelImpressora = value;
				OnPropertyChanged("TipoPapelImpressora");
			}
		}
	}
}
