/*
 * Holds one transport document (CT-e) row as BaseTypes properties, each tied by an AtributoCampo
 * to a lowercase column with its SQL type and whether it is required. Grupo, Empresa, Filial,
 * Unidade, Numero, Serie and DiferenciadorNumero are required ints; the parties (Remetente,
 * Destinatario, Expedidor, Recebedor, Consignatario) and the payer and taker documents are
 * optional strings, beside the CT-e key, QR code, issuing state, environment and batch number. No
 * property is marked PrimaryKey, and every setter passes the old and new value to
 * OnPropertyChanging before writing and the name to OnPropertyChanged after.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Conhecimento : BaseTypes
	{
		/// <summary>
		/// Twenty-eight backing fields, one per property; each field's type decides what an unset
		/// property reads: 0 for the ints, DateTime.MinValue for DtExportacaoCliente, and null for
		/// the strings and for the int?, long?, decimal? and DateTime? fields.
		/// </summary>
		private string _ChaveAcessoCTe;
		private string _CnpjCpfCodigoTomadorServico;
		private string _Consignatario;
		private string _Destinatario;
		private int _Empresa;
		private string _Expedidor;
		private int _Grupo;
		private int _Numero;
		private string _QrCodeCTe;
		private string _Recebedor;
		private string _Remetente;
		private int _TomadorServico;
		private string _UfColeta;
		private decimal? _ValorICMSOutraUF;
		private string _Veiculo;
		private int? _CodigoUsuario;
		private int _DiferenciadorNumero;
		private DateTime? _DtEmissao;
		private DateTime _DtExportacaoCliente;
		private int _Filial;
		private string _PaisColeta;
		private int _Serie;
		private int _Unidade;
		private string _CnpjCpfCodigoPagadorFrete;
		private int _EmissaoEletronica;
		private string _UfEmissorCTe;
		private int? _AmbienteEmissaoCTe;
		private long? _NumeroLoteCTe;

		/// <summary>
		/// Every varchar attribute in this class has TamanhoSql 0, so no length is declared for the
		/// access key or any other text, and the setter checks neither length nor format.
		/// </summary>
		[AtributoCampo(NomeCampo = "chaveacessocte", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcessoCTe
		{
			get { return _ChaveAcessoCTe; }
			set
			{
				// The field still holds the old value when OnPropertyChanging runs, so both values
				// can be compared there; OnPropertyChanged comes only after the write. The same
				// three steps repeat in every setter, with the property name typed as a literal
				// that must be edited along with any rename.
				OnPropertyChanging("ChaveAcessoCTe", _ChaveAcessoCTe, value);
				this._ChaveAcessoCTe = value;
				OnPropertyChanged("ChaveAcessoCTe");
			}
		}

		[AtributoCampo(NomeCampo = "cnpjcpfcodigotomadorservico", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoTomadorServico
		{
			get { return _CnpjCpfCodigoTomadorServico; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoTomadorServico", _CnpjCpfCodigoTomadorServico, value);
				this._CnpjCpfCodigoTomadorServico = value;
				OnPropertyChanged("CnpjCpfCodigoTomadorServico");
			}
		}

		[AtributoCampo(NomeCampo = "consignatario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Consignatario
		{
			get { return _Consignatario; }
			set
			{
				OnPropertyChanging("Consignatario", _Consignatario, value);
				this._Consignatario = value;
				OnPropertyChanged("Consignatario");
			}
		}

		[AtributoCampo(NomeCampo = "destinatario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Destinatario
		{
			get { return _Destinatario; }
			set
			{
				OnPropertyChanging("Destinatario", _Destinatario, value);
				this._Destinatario = value;
				OnPropertyChanged("Destinatario");
			}
		}

		/// <summary>
		/// Empresa, like Grupo, Filial and Unidade, is a required int4; an unset one reads 0, not
		/// null. Conhecimento_NotaFiscal and ContaAPagar carry ints of the same four names.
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

		[AtributoCampo(NomeCampo = "expedidor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Expedidor
		{
			get { return _Expedidor; }
			set
			{
				OnPropertyChanging("Expedidor", _Expedidor, value);
				this._Expedidor = value;
				OnPropertyChanged("Expedidor");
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

		/// <summary>
		/// Numero, Serie and DiferenciadorNumero are separate required ints; nothing in this class
		/// combines or validates them.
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
		/// Optional varchar like the access key; the QR code text is stored as given and nothing
		/// here builds it from other fields.
		/// </summary>
		[AtributoCampo(NomeCampo = "qrcodecte", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string QrCodeCTe
		{
			get { return _QrCodeCTe; }
			set
			{
				OnPropertyChanging("QrCodeCTe", _QrCodeCTe, value);
				this._QrCodeCTe = value;
				OnPropertyChanged("QrCodeCTe");
			}
		}

		[AtributoCampo(NomeCampo = "recebedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Recebedor
		{
			get { return _Recebedor; }
			set
			{
				OnPropertyChanging("Recebedor", _Recebedor, value);
				this._Recebedor = value;
				OnPropertyChanged("Recebedor");
			}
		}

		[AtributoCampo(NomeCampo = "remetente", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Remetente
		{
			get { return _Remetente; }
			set
			{
				OnPropertyChanging("Remetente", _Remetente, value);
				this._Remetente = value;
				OnPropertyChanged("Remetente");
			}
		}

		/// <summary>
		/// TomadorServico is a required int while CnpjCpfCodigoTomadorServico is an optional
		/// string; neither setter updates the other, so keeping them consistent is up to whoever
		/// assigns them.
		/// </summary>
		[AtributoCampo(NomeCampo = "tomadorservico", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TomadorServico
		{
			get { return _TomadorServico; }
			set
			{
				OnPropertyChanging("TomadorServico", _TomadorServico, value);
				this._TomadorServico = value;
				OnPropertyChanged("TomadorServico");
			}
		}

		[AtributoCampo(NomeCampo = "ufcoleta", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfColeta
		{
			get { return _UfColeta; }
			set
			{
				OnPropertyChanging("UfColeta", _UfColeta, value);
				this._UfColeta = value;
				OnPropertyChanged("UfColeta");
			}
		}

		/// <summary>
		/// The only decimal and the only attribute in this class with non-zero TamanhoSql (15) and
		/// Decimais (2); the setter stores the value as given, so a value such as 10.125 is not
		/// rounded to 2 decimals here.
		/// </summary>
		[AtributoCampo(NomeCampo = "valoricmsoutrauf", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? ValorICMSOutraUF
		{
			get { return _ValorICMSOutraUF; }
			set
			{
				OnPropertyChanging("ValorICMSOutraUF", _ValorICMSOutraUF, value);
				this._ValorICMSOutraUF = value;
				OnPropertyChanged("ValorICMSOutraUF");
			}
		}

		/// <summary>
		/// Veiculo is a string, not an int like Empresa; the setter accepts any text, including
		/// null.
		/// </summary>
		[AtributoCampo(NomeCampo = "veiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Veiculo
		{
			get { return _Veiculo; }
			set
			{
				OnPropertyChanging("Veiculo", _Veiculo, value);
				this._Veiculo = value;
				OnPropertyChanged("Veiculo");
			}
		}

		/// <summary>
		/// Nullable, unlike most ints here, so null can reach OnPropertyChanging as the old or new
		/// value when the property was never set or is cleared.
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

		[AtributoCampo(NomeCampo = "diferenciadornumero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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
		/// DtEmissao is optional and nullable, while DtExportacaoCliente below is required and
		/// non-nullable; an object whose DtExportacaoCliente was never assigned reads
		/// DateTime.MinValue there rather than null.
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

		[AtributoCampo(NomeCampo = "dtexportacaocliente", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtExportacaoCliente
		{
			get { return _DtExportacaoCliente; }
			set
			{
				OnPropertyChanging("DtExportacaoCliente", _DtExportacaoCliente, value);
				this._DtExportacaoCliente = value;
				OnPropertyChanged("DtExportacaoCliente");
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

		[AtributoCampo(NomeCampo = "paiscoleta", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PaisColeta
		{
			get { return _PaisColeta; }
			set
			{
				OnPropertyChanging("PaisColeta", _PaisColeta, value);
				this._PaisColeta = value;
				OnPropertyChanged("PaisColeta");
			}
		}

		[AtributoCampo(NomeCampo = "serie", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "cnpjcpfcodigopagadorfrete", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoPagadorFrete
		{
			get { return _CnpjCpfCodigoPagadorFrete; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoPagadorFrete", _CnpjCpfCodigoPagadorFrete, value);
				this._CnpjCpfCodigoPagadorFrete = value;
				OnPropertyChanged("CnpjCpfCodigoPagadorFrete");
			}
		}

		/// <summary>
		/// A required int, not a bool; this class places no limit on its values.
		/// Conhecimento_NotaFiscal has a property with the same name and type.
		/// </summary>
		[AtributoCampo(NomeCampo = "emissaoeletronica", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int EmissaoEletronica
		{
			get { return _EmissaoEletronica; }
			set
			{
				OnPropertyChanging("EmissaoEletronica", _EmissaoEletronica, value);
				this._EmissaoEletronica = value;
				OnPropertyChanged("EmissaoEletronica");
			}
		}
		/// <summary>
		/// UfEmissorCTe and UfColeta are both optional strings; no check ties them to a list of
		/// states or to each other.
		/// </summary>
		[AtributoCampo(NomeCampo = "ufemissorcte", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfEmissorCTe
		{
			get { return _UfEmissorCTe; }
			set
			{
				OnPropertyChanging("UfEmissorCTe", _UfEmissorCTe, value);
				this._UfEmissorCTe = value;
				OnPropertyChanged("UfEmissorCTe");
			}
		}

		/// <summary>
		/// Kept as a raw int? rather than the Enums.Ambiente type of
		/// ConfiguracaoIntegracao.AmbienteEmissao; no conversion is done here, so comparing the two
		/// needs a cast.
		/// </summary>
		[AtributoCampo(NomeCampo = "ambienteemissaocte", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? AmbienteEmissaoCTe
		{
			get { return _AmbienteEmissaoCTe; }
			set
			{
				OnPropertyChanging("AmbienteEmissaoCTe", _AmbienteEmissaoCTe, value);
				this._AmbienteEmissaoCTe = value;
				OnPropertyChanged("AmbienteEmissaoCTe");
			}
		}

		/// <summary>
		/// The only 64-bit field in the class (int8, DbType.Int64); a batch number above
		/// int.MaxValue, 2147483647, still fits.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerolotecte", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? NumeroLoteCTe
		{
			get { return _NumeroLoteCTe; }
			set
			{
				OnPropertyChanging("NumeroLoteCTe", _NumeroLoteCTe, value);
				this._NumeroLoteCTe = value;
				OnPropertyChanged("NumeroLoteCTe");
			}
		}
	}
}
