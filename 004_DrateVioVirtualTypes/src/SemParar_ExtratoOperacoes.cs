/*
 * Maps one row onto a BaseTypes subclass with 28 columns, each backed by a private field and
 * exposed through a property whose setter reports the change. Every setter first calls
 * OnPropertyChanging with the property name, the current field value and the incoming value, then
 * assigns the field, then calls OnPropertyChanged with the name. The attribute on each property
 * gives the column name, SQL type and DbType. Obrigatorio is set on every non-string column and
 * cleared on every string one. No setter validates, trims or converts its input.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class SemParar_ExtratoOperacoes : BaseTypes
	{
		/// <summary>
		/// The eight DateTime fields never hold null, so an unset one reads as DateTime.MinValue;
		/// the only way to spot a missing date is to compare it against that value.
		/// </summary>
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private int _Acao;
		private string _CnpjCpfTransp;
		private DateTime _DataCompra;
		private DateTime _DataFatura;
		private DateTime _DataFimVigencia;
		private DateTime _DataInicioVigencia;
		private DateTime _DataOperacao;
		private DateTime _DataPassagem;
		private string _Descricao;
		private string _Fatura;
		private string _ItemFinanceiro1;
		private string _ItemFinanceiro2;
		private string _ItemFinanceiro3;
		private string _NomeConcessionaria;
		private string _NomePraca;
		private string _NomeRodovia;
		private string _NomeRota;
		private string _Nometransp;
		private int _Numero;
		private long _NumeroViagem;
		private string _Placa;
		private string _SaldoDia;
		private string _Status;
		private string _Tag;
		private string _TipoVP;
		private decimal _ValorOperacao;

		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtAlt
		{
			get { return _DtAlt; }
			set
			{
				// OnPropertyChanging runs while _DtAlt still holds the previous value, which is
				// why it comes first; after the assignment it would receive the new value twice.
				OnPropertyChanging("DtAlt", _DtAlt, value);
				this._DtAlt = value;
				// By the time of this call the field already holds value, so anything that reads
				// DtAlt from inside the call sees the new value.
				OnPropertyChanged("DtAlt");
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

		/// <summary>
		/// Acao is an int with no range check; any value, zero or negative included, is stored and
		/// reported as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "acao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Acao
		{
			get { return _Acao; }
			set
			{
				OnPropertyChanging("Acao", _Acao, value);
				this._Acao = value;
				OnPropertyChanged("Acao");
			}
		}

		/// <summary>
		/// The setter keeps whatever string it is passed, formatted or not, with no check on length
		/// or characters.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpftransp", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfTransp
		{
			get { return _CnpjCpfTransp; }
			set
			{
				OnPropertyChanging("CnpjCpfTransp", _CnpjCpfTransp, value);
				this._CnpjCpfTransp = value;
				OnPropertyChanged("CnpjCpfTransp");
			}
		}

		/// <summary>
		/// DataCompra is Obrigatorio, yet if a caller never sets it, the property still holds
		/// DateTime.MinValue and nothing raises an error.
		/// </summary>
		[AtributoCampo(NomeCampo = "datacompra", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataCompra
		{
			get { return _DataCompra; }
			set
			{
				OnPropertyChanging("DataCompra", _DataCompra, value);
				this._DataCompra = value;
				OnPropertyChanged("DataCompra");
			}
		}

		[AtributoCampo(NomeCampo = "datafatura", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataFatura
		{
			get { return _DataFatura; }
			set
			{
				OnPropertyChanging("DataFatura", _DataFatura, value);
				this._DataFatura = value;
				OnPropertyChanged("DataFatura");
			}
		}

		/// <summary>
		/// DataInicioVigencia and DataFimVigencia are set independently, and nothing checks that
		/// the start does not fall after the end.
		/// </summary>
		[AtributoCampo(NomeCampo = "datafimvigencia", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataFimVigencia
		{
			get { return _DataFimVigencia; }
			set
			{
				OnPropertyChanging("DataFimVigencia", _DataFimVigencia, value);
				this._DataFimVigencia = value;
				OnPropertyChanged("DataFimVigencia");
			}
		}

		[AtributoCampo(NomeCampo = "datainiciovigencia", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataInicioVigencia
		{
			get { return _DataInicioVigencia; }
			set
			{
				OnPropertyChanging("DataInicioVigencia", _DataInicioVigencia, value);
				this._DataInicioVigencia = value;
				OnPropertyChanged("DataInicioVigencia");
			}
		}

		/// <summary>
		/// DataOperacao, DataPassagem, DataCompra and DataFatura are separate columns, and the
		/// class never derives one from another.
		/// </summary>
		[AtributoCampo(NomeCampo = "dataoperacao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataOperacao
		{
			get { return _DataOperacao; }
			set
			{
				OnPropertyChanging("DataOperacao", _DataOperacao, value);
				this._DataOperacao = value;
				OnPropertyChanged("DataOperacao");
			}
		}

		[AtributoCampo(NomeCampo = "datapassagem", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataPassagem
		{
			get { return _DataPassagem; }
			set
			{
				OnPropertyChanging("DataPassagem", _DataPassagem, value);
				this._DataPassagem = value;
				OnPropertyChanged("DataPassagem");
			}
		}

		/// <summary>
		/// Descricao and the string columns after it are optional, so both null and the empty
		/// string are accepted and kept distinct.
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

		[AtributoCampo(NomeCampo = "fatura", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Fatura
		{
			get { return _Fatura; }
			set
			{
				OnPropertyChanging("Fatura", _Fatura, value);
				this._Fatura = value;
				OnPropertyChanged("Fatura");
			}
		}

		/// <summary>
		/// ItemFinanceiro1 to ItemFinanceiro3 are three independent string columns with identical
		/// attributes, and nothing links their contents or fixes their order.
		/// </summary>
		[AtributoCampo(NomeCampo = "itemfinanceiro1", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ItemFinanceiro1
		{
			get { return _ItemFinanceiro1; }
			set
			{
				OnPropertyChanging("ItemFinanceiro1", _ItemFinanceiro1, value);
				this._ItemFinanceiro1 = value;
				OnPropertyChanged("ItemFinanceiro1");
			}
		}

		[AtributoCampo(NomeCampo = "itemfinanceiro2", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ItemFinanceiro2
		{
			get { return _ItemFinanceiro2; }
			set
			{
				OnPropertyChanging("ItemFinanceiro2", _ItemFinanceiro2, value);
				this._ItemFinanceiro2 = value;
				OnPropertyChanged("ItemFinanceiro2");
			}
		}

		[AtributoCampo(NomeCampo = "itemfinanceiro3", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ItemFinanceiro3
		{
			get { return _ItemFinanceiro3; }
			set
			{
				OnPropertyChanging("ItemFinanceiro3", _ItemFinanceiro3, value);
				this._ItemFinanceiro3 = value;
				OnPropertyChanged("ItemFinanceiro3");
			}
		}

		/// <summary>
		/// NomeConcessionaria, NomePraca, NomeRodovia and NomeRota hold text only, with no id that
		/// links them to another row.
		/// </summary>
		[AtributoCampo(NomeCampo = "nomeconcessionaria", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeConcessionaria
		{
			get { return _NomeConcessionaria; }
			set
			{
				OnPropertyChanging("NomeConcessionaria", _NomeConcessionaria, value);
				this._NomeConcessionaria = value;
				OnPropertyChanged("NomeConcessionaria");
			}
		}

		[AtributoCampo(NomeCampo = "nomepraca", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomePraca
		{
			get { return _NomePraca; }
			set
			{
				OnPropertyChanging("NomePraca", _NomePraca, value);
				this._NomePraca = value;
				OnPropertyChanged("NomePraca");
			}
		}

		[AtributoCampo(NomeCampo = "nomerodovia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeRodovia
		{
			get { return _NomeRodovia; }
			set
			{
				OnPropertyChanging("NomeRodovia", _NomeRodovia, value);
				this._NomeRodovia = value;
				OnPropertyChanged("NomeRodovia");
			}
		}

		[AtributoCampo(NomeCampo = "nomerota", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeRota
		{
			get { return _NomeRota; }
			set
			{
				OnPropertyChanging("NomeRota", _NomeRota, value);
				this._NomeRota = value;
				OnPropertyChanged("NomeRota");
			}
		}

		/// <summary>
		/// Nometransp keeps its lower-case t in both the property and the notification string, and
		/// the two must stay identical for the name to match.
		/// </summary>
		[AtributoCampo(NomeCampo = "nometransp", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Nometransp
		{
			get { return _Nometransp; }
			set
			{
				OnPropertyChanging("Nometransp", _Nometransp, value);
				this._Nometransp = value;
				OnPropertyChanged("Nometransp");
			}
		}

		/// <summary>
		/// Numero is int4, so its largest value is 2,147,483,647, while NumeroViagem below uses
		/// int8 for values beyond that.
		/// </summary>
		[AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Numero
		{
			get { return _Numero; }
			set
			{
				OnPropertyChanging("Numero", _Numero, value);
				this._Numero = value;
				OnPropertyChanged("Numero");
			}
		}

		/// <summary>
		/// As a long, NumeroViagem can hold a value such as 3,000,000,000, which would overflow the
		/// int behind Numero.
		/// </summary>
		[AtributoCampo(NomeCampo = "numeroviagem", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long NumeroViagem
		{
			get { return _NumeroViagem; }
			set
			{
				OnPropertyChanging("NumeroViagem", _NumeroViagem, value);
				this._NumeroViagem = value;
				OnPropertyChanged("NumeroViagem");
			}
		}

		/// <summary>
		/// Placa and Tag are plain strings; the setter keeps case and spacing as given, so the same
		/// value written two ways counts as two different strings.
		/// </summary>
		[AtributoCampo(NomeCampo = "placa", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Placa
		{
			get { return _Placa; }
			set
			{
				OnPropertyChanging("Placa", _Placa, value);
				this._Placa = value;
				OnPropertyChanged("Placa");
			}
		}

		/// <summary>
		/// SaldoDia is stored as varchar, not numeric, so its content is text and any arithmetic on
		/// it needs parsing first, unlike ValorOperacao.
		/// </summary>
		[AtributoCampo(NomeCampo = "saldodia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string SaldoDia
		{
			get { return _SaldoDia; }
			set
			{
				OnPropertyChanging("SaldoDia", _SaldoDia, value);
				this._SaldoDia = value;
				OnPropertyChanged("SaldoDia");
			}
		}

		/// <summary>
		/// Status is free text here, so any comparison against it depends on exact spelling and
		/// case.
		/// </summary>
		[AtributoCampo(NomeCampo = "status", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Status
		{
			get { return _Status; }
			set
			{
				OnPropertyChanging("Status", _Status, value);
				this._Status = value;
				OnPropertyChanged("Status");
			}
		}

		[AtributoCampo(NomeCampo = "tag", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Tag
		{
			get { return _Tag; }
			set
			{
				OnPropertyChanging("Tag", _Tag, value);
				this._Tag = value;
				OnPropertyChanged("Tag");
			}
		}

		/// <summary>
		/// TipoVP is also free text, and this class enforces no fixed set of values for it.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipovp", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TipoVP
		{
			get { return _TipoVP; }
			set
			{
				OnPropertyChanging("TipoVP", _TipoVP, value);
				this._TipoVP = value;
				OnPropertyChanged("TipoVP");
			}
		}

		/// <summary>
		/// The attribute declares 2 decimal places, but the setter stores the decimal unchanged, so
		/// a value of 10.125 stays 10.125 in the property.
		/// </summary>
		[AtributoCampo(NomeCampo = "valoroperacao", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal ValorOperacao
		{
			get { return _ValorOperacao; }
			set
			{
				// Passing _ValorOperacao before it is overwritten gives OnPropertyChanging the old
				// amount; for example, a change from 10.00 to 12.50 passes 10.00 and then 12.50.
				OnPropertyChanging("ValorOperacao", _ValorOperacao, value);
				this._ValorOperacao = value;
				OnPropertyChanged("ValorOperacao");
			}
		}
	}
}
