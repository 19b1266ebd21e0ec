/*
 * Holds ChaveAcesso, CnpjCpfCodigoEmissor, DtEmissao and the numbering fields Empresa, Filial,
 * Grupo, Unidade, Serie, NumeroSequencia and DiferenciadorNumero, with a TipoDocumento enum, as a
 * BaseTypes row. Each setter calls OnPropertyChanging with name, old and new value, stores it,
 * then calls OnPropertyChanged. Apart from the two strings and DtEmissao, every property is
 * non-nullable, so unset numbers read 0.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// Serializable covers the private fields; deserializing sets them directly without the
	/// setters.
	/// </summary>
	[Serializable()]
	public class DocumentoEletronicoGenerico : BaseTypes
	{
		/// <summary>
		/// Defaults: null for the two strings and _DtEmissao, 0 for the ints, and the zero value of
		/// the TipoDocumento enum.
		/// </summary>
		private string _ChaveAcesso;
		private string _CnpjCpfCodigoEmissor;
		private int _DiferenciadorNumero;
		private DateTime? _DtEmissao;
		private int _Empresa;
		private int _Filial;
		private int _NumeroSequencia;
		private int _Serie;
		private int _Unidade;
		private int _Grupo;
		private DrateVio.Virtual.Types.Enums.TipoDocumento _TipoDocumento;

		/// <summary>
		/// Optional varchar; its length and digits are not checked here.
		/// </summary>
		[AtributoCampo(NomeCampo = "chaveacesso", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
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

		[AtributoCampo(NomeCampo = "cnpjcpfcodigoemissor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoEmissor
		{
			get { return _CnpjCpfCodigoEmissor; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value);
				this._CnpjCpfCodigoEmissor = value;
				OnPropertyChanged("CnpjCpfCodigoEmissor");
			}
		}

		/// <summary>
		/// Non-nullable int, so a document without a differentiator still reads 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadornumero", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public int DiferenciadorNumero
		{
			get { return _DiferenciadorNumero; }
			set
			{
				OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value);
				this._DiferenciadorNumero = value;
				OnPropertyChanged("DiferenciadorNumero");
			}
		}

		/// <summary>
		/// Nullable over a timestamp column; null means no date is stored, not DateTime.MinValue.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtemissao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtEmissao
		{
			get { return _DtEmissao; }
			set
			{
				OnPropertyChanging("DtEmissao", _DtEmissao, value);
				this._DtEmissao = value;
				OnPropertyChanged("DtEmissao");
			}
		}

		/// <summary>
		/// Obrigatorio int: an unset object already reads 0, so the flag cannot tell a missing
		/// Empresa from 0.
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

		/// <summary>
		/// Not Obrigatorio, but as an int it still reads 0 when never assigned, not null.
		/// </summary>
		[AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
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
		/// Example: NumeroSequencia = 123 on a new object calls
		/// OnPropertyChanging("NumeroSequencia", 0, 123), stores 123, then calls
		/// OnPropertyChanged("NumeroSequencia").
		/// </summary>
		[AtributoCampo(NomeCampo = "numerosequencia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public int NumeroSequencia
		{
			get { return _NumeroSequencia; }
			set
			{
				OnPropertyChanging("NumeroSequencia", _NumeroSequencia, value);
				this._NumeroSequencia = value;
				OnPropertyChanged("NumeroSequencia");
			}
		}

		[AtributoCampo(NomeCampo = "serie", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int Serie
		{
			get { return _Serie; }
			set
			{
				OnPropertyChanging("Serie", _Serie, value);
				this._Serie = value;
				OnPropertyChanged("Serie");
			}
		}

		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int Unidade
		{
			get { return _Unidade; }
			set
			{
				OnPropertyChanging("Unidade", _Unidade, value);
				this._Unidade = value;
				OnPropertyChanged("Unidade");
			}
		}

		/// <summary>
		/// One of three Obrigatorio properties, with Empresa and TipoDocumento; all three are
		/// non-nullable.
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
		/// Enum property over an int4 column with DbType.Int32; an unset value reads the enum's
		/// zero value.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento
		{
			get { return _TipoDocumento; }
			set
			{
				// No equality check precedes this call, so assigning the current type again still
				// raises both change calls.
				OnPropertyChanging("TipoDocumento", _TipoDocumento, value);
				this._TipoDocumento = value;
				OnPropertyChanged("TipoDocumento");
			}
		}
	}
}
