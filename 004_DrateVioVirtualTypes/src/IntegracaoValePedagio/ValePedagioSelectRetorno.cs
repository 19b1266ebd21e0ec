/*
 * Holds trip data for vale-pedágio processing: the company keys, route and trajeto ids, origin and
 * destination as city, UF, IBGE code and coordinates, a vehicle and up to three carreta slots with
 * owners and axle counts, driver, card, payment and print settings, plus Erro and Mensagem. Each
 * property pairs a private field with an AtributoCampo that gives its lowercase column name, SQL
 * type and required flag. Every setter raises OnPropertyChanging with the old and new values,
 * stores the value, then raises OnPropertyChanged, all through BaseTypes. The value-type
 * properties are marked required, and the nullable or string ones are optional.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable()]
	public class ValePedagioSelectRetorno : BaseTypes
	{
		/// <summary>
		/// These backing fields hold all of the state; until a setter runs, bools read false, ints
		/// and decimals read zero, and nullable and string fields read null.
		/// </summary>
		private bool _AtualizarCadastroTrajeto;
		private string _Caminho;
		private string _Carreta1;
		private string _Carreta2;
		private string _Carreta3;
		private string _CnpjCpfCodigoProprietarioCarreta1;
		private string _CnpjCpfCodigoProprietarioCarreta2;
		private string _CnpjCpfCodigoProprietarioCarreta3;
		private string _CnpjCpfCodigoProprietarioVeiculo;
		private string _CnpjCpfCodigoRemetente;
		private string _CnpjFilialContratante;
		private string _CnpjFilialMatriz;
		private string _CodigoExternoTrajeto;
		private int? _CodigoIbgeDestino;
		private int? _CodigoIbgeOrigem;
		private int? _DiferenciadorSequencia;
		private DateTime? _DtPartida;
		private int? _Empresa;
		private bool _Erro;
		private int? _Filial;
		private int _FormaPagamento;
		private int? _Grupo;
		private string _IdRoteirizacaoAdministradora;
		private string _IdViagemAdministradora;
		private decimal _LatitudeDestino;
		private decimal _LatitudeOrigem;
		private decimal _LongitudeDestino;
		private decimal _LongitudeOrigem;
		private int _ModalidadeLocalImpressao;
		private string _Motorista;
		private string _NumeroCartao;
		private string _PaisOrigem;
		private int? _QtdTotalEixos;
		private int _Roteirizar;
		private int? _Sequencia;
		private int? _Trajeto;
		private int? _Unidade;
		private decimal _ValorCartao;
		private string _Veiculo;
		private string _VeiculoCategoria;
		private int? _AdministradoraPef;
		private string _CidadeDestino;
		private string _CidadeOrigem;
		private long? _IdLocalImpressao;
		private string _Mensagem;
		private int _NumeroDocumentoViagem;
		private int? _QtdTotalEixosCarreta1;
		private int? _QtdTotalEixosCarreta2;
		private int? _QtdTotalEixosCarreta3;
		private int? _QtdTotalEixosVeiculo;
		private string _RazaoSocialMotorista;
		private string _TrajetoDescricao;
		private string _UfDestino;
		private string _UfOrigem;

		/// <summary>
		/// Required bool column atualizarcadastrotrajeto; it defaults to false, so an instance that
		/// was never set reads false.
		/// </summary>
		[AtributoCampo(NomeCampo = "atualizarcadastrotrajeto", TipoSql = "bool", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool AtualizarCadastroTrajeto
		{
			get { return _AtualizarCadastroTrajeto; }
			set
			{
				// Called before the field changes so the handler gets the current value and the
				// incoming one; placed after the assignment it would receive the new value twice.
				OnPropertyChanging("AtualizarCadastroTrajeto", _AtualizarCadastroTrajeto, value);
				this._AtualizarCadastroTrajeto = value;
				// Fired after storing, so listeners that read the property see the new value;
				// neither notification is skipped when the value is unchanged.
				OnPropertyChanged("AtualizarCadastroTrajeto");
			}
		}

		/// <summary>
		/// Optional varchar column caminho with TamanhoSql 0, the same as every string column in
		/// this type.
		/// </summary>
		[AtributoCampo(NomeCampo = "caminho", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Caminho
		{
			get { return _Caminho; }
			set
			{
				OnPropertyChanging("Caminho", _Caminho, value);
				this._Caminho = value;
				OnPropertyChanged("Caminho");
			}
		}

		/// <summary>
		/// Optional varchar carreta1, the first of three carreta slots; Carreta2 and Carreta3
		/// repeat the same pattern.
		/// </summary>
		[AtributoCampo(NomeCampo = "carreta1", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Carreta1
		{
			get { return _Carreta1; }
			set
			{
				OnPropertyChanging("Carreta1", _Carreta1, value);
				this._Carreta1 = value;
				OnPropertyChanged("Carreta1");
			}
		}

		/// <summary>
		/// Optional varchar carreta2, null when unset; no setter checks whether Carreta1 is filled
		/// first.
		/// </summary>
		[AtributoCampo(NomeCampo = "carreta2", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Carreta2
		{
			get { return _Carreta2; }
			set
			{
				OnPropertyChanging("Carreta2", _Carreta2, value);
				this._Carreta2 = value;
				OnPropertyChanged("Carreta2");
			}
		}

		/// <summary>
		/// Optional varchar carreta3, the last of the three slots; the type has no fourth.
		/// </summary>
		[AtributoCampo(NomeCampo = "carreta3", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Carreta3
		{
			get { return _Carreta3; }
			set
			{
				OnPropertyChanging("Carreta3", _Carreta3, value);
				this._Carreta3 = value;
				OnPropertyChanged("Carreta3");
			}
		}

		/// <summary>
		/// Optional varchar owner document for Carreta1; the setter does no format check, so any
		/// CNPJ, CPF or code text is stored as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoproprietariocarreta1", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoProprietarioCarreta1
		{
			get { return _CnpjCpfCodigoProprietarioCarreta1; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoProprietarioCarreta1", _CnpjCpfCodigoProprietarioCarreta1, value);
				this._CnpjCpfCodigoProprietarioCarreta1 = value;
				OnPropertyChanged("CnpjCpfCodigoProprietarioCarreta1");
			}
		}

		/// <summary>
		/// Same mapping for the Carreta2 owner, kept separate, so setting Carreta2 to null does not
		/// clear it.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoproprietariocarreta2", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoProprietarioCarreta2
		{
			get { return _CnpjCpfCodigoProprietarioCarreta2; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoProprietarioCarreta2", _CnpjCpfCodigoProprietarioCarreta2, value);
				this._CnpjCpfCodigoProprietarioCarreta2 = value;
				OnPropertyChanged("CnpjCpfCodigoProprietarioCarreta2");
			}
		}

		/// <summary>
		/// Same mapping for the Carreta3 owner; the three owner fields line up by number with
		/// Carreta1 to Carreta3.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoproprietariocarreta3", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoProprietarioCarreta3
		{
			get { return _CnpjCpfCodigoProprietarioCarreta3; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoProprietarioCarreta3", _CnpjCpfCodigoProprietarioCarreta3, value);
				this._CnpjCpfCodigoProprietarioCarreta3 = value;
				OnPropertyChanged("CnpjCpfCodigoProprietarioCarreta3");
			}
		}

		/// <summary>
		/// Optional varchar owner document of the main Veiculo, stored without validation just like
		/// the carreta owners.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoproprietarioveiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoProprietarioVeiculo
		{
			get { return _CnpjCpfCodigoProprietarioVeiculo; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoProprietarioVeiculo", _CnpjCpfCodigoProprietarioVeiculo, value);
				this._CnpjCpfCodigoProprietarioVeiculo = value;
				OnPropertyChanged("CnpjCpfCodigoProprietarioVeiculo");
			}
		}

		/// <summary>
		/// Optional varchar cnpjcpfcodigoremetente; any string, including an empty one, is accepted
		/// because the setter only stores and notifies.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjcpfcodigoremetente", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoRemetente
		{
			get { return _CnpjCpfCodigoRemetente; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoRemetente", _CnpjCpfCodigoRemetente, value);
				this._CnpjCpfCodigoRemetente = value;
				OnPropertyChanged("CnpjCpfCodigoRemetente");
			}
		}

		/// <summary>
		/// Optional varchar cnpjfilialcontratante; nothing here ties it to the numeric Filial key.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjfilialcontratante", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjFilialContratante
		{
			get { return _CnpjFilialContratante; }
			set
			{
				OnPropertyChanging("CnpjFilialContratante", _CnpjFilialContratante, value);
				this._CnpjFilialContratante = value;
				OnPropertyChanged("CnpjFilialContratante");
			}
		}

		/// <summary>
		/// Optional varchar cnpjfilialmatriz, stored beside CnpjFilialContratante with no check on
		/// whether the two differ.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjfilialmatriz", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjFilialMatriz
		{
			get { return _CnpjFilialMatriz; }
			set
			{
				OnPropertyChanging("CnpjFilialMatriz", _CnpjFilialMatriz, value);
				this._CnpjFilialMatriz = value;
				OnPropertyChanged("CnpjFilialMatriz");
			}
		}

		/// <summary>
		/// Optional varchar codigoexternotrajeto, a text key kept apart from the numeric Trajeto,
		/// with no link enforced between the two.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoexternotrajeto", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoExternoTrajeto
		{
			get { return _CodigoExternoTrajeto; }
			set
			{
				OnPropertyChanging("CodigoExternoTrajeto", _CodigoExternoTrajeto, value);
				this._CodigoExternoTrajeto = value;
				OnPropertyChanged("CodigoExternoTrajeto");
			}
		}

		/// <summary>
		/// Optional int4 codigoibgedestino held as int?, so null means absent while zero is a
		/// distinct stored value.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoibgedestino", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoIbgeDestino
		{
			get { return _CodigoIbgeDestino; }
			set
			{
				OnPropertyChanging("CodigoIbgeDestino", _CodigoIbgeDestino, value);
				this._CodigoIbgeDestino = value;
				OnPropertyChanged("CodigoIbgeDestino");
			}
		}

		/// <summary>
		/// Optional int4 codigoibgeorigem; it pairs with CodigoIbgeDestino, and either one can be
		/// null on its own.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoibgeorigem", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoIbgeOrigem
		{
			get { return _CodigoIbgeOrigem; }
			set
			{
				OnPropertyChanging("CodigoIbgeOrigem", _CodigoIbgeOrigem, value);
				this._CodigoIbgeOrigem = value;
				OnPropertyChanged("CodigoIbgeOrigem");
			}
		}

		/// <summary>
		/// Optional int4 diferenciadorsequencia; with Grupo, Empresa, Filial, Unidade and Sequencia
		/// it makes up the key set that RetornoValePedagio carries as plain ints, so a null here
		/// has no direct counterpart there.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadorsequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? DiferenciadorSequencia
		{
			get { return _DiferenciadorSequencia; }
			set
			{
				OnPropertyChanging("DiferenciadorSequencia", _DiferenciadorSequencia, value);
				this._DiferenciadorSequencia = value;
				OnPropertyChanged("DiferenciadorSequencia");
			}
		}

		/// <summary>
		/// Optional timestamp dtpartida held as DateTime?; the setter keeps whatever Kind the
		/// caller supplies and does no conversion.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtpartida", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtPartida
		{
			get { return _DtPartida; }
			set
			{
				OnPropertyChanging("DtPartida", _DtPartida, value);
				this._DtPartida = value;
				OnPropertyChanged("DtPartida");
			}
		}

		/// <summary>
		/// Optional int4 empresa; it is nullable here, although RetornoValePedagio.Empresa is a
		/// plain int.
		/// </summary>
		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Empresa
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
		/// Required bool erro, false until set; Mensagem is a separate field and is not cleared
		/// when Erro turns false.
		/// </summary>
		[AtributoCampo(NomeCampo = "erro", TipoSql = "bool", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool Erro
		{
			get { return _Erro; }
			set
			{
				OnPropertyChanging("Erro", _Erro, value);
				this._Erro = value;
				OnPropertyChanged("Erro");
			}
		}

		/// <summary>
		/// Optional int4 filial, one of the nullable company key parts.
		/// </summary>
		[AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Filial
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
		/// Required int4 formapagamento holding a plain integer code; no enum or range check guards
		/// it, and an unset value reads 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "formapagamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int FormaPagamento
		{
			get { return _FormaPagamento; }
			set
			{
				OnPropertyChanging("FormaPagamento", _FormaPagamento, value);
				this._FormaPagamento = value;
				OnPropertyChanged("FormaPagamento");
			}
		}

		/// <summary>
		/// Optional int4 grupo, another nullable key part alongside Empresa, Filial and Unidade.
		/// </summary>
		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Grupo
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
		/// Optional varchar idroteirizacaoadministradora, a string like the property of the same
		/// name on RetornoValePedagio.
		/// </summary>
		[AtributoCampo(NomeCampo = "idroteirizacaoadministradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string IdRoteirizacaoAdministradora
		{
			get { return _IdRoteirizacaoAdministradora; }
			set
			{
				OnPropertyChanging("IdRoteirizacaoAdministradora", _IdRoteirizacaoAdministradora, value);
				this._IdRoteirizacaoAdministradora = value;
				OnPropertyChanged("IdRoteirizacaoAdministradora");
			}
		}

		/// <summary>
		/// Optional varchar idviagemadministradora, which also matches a string property of the
		/// same name on RetornoValePedagio.
		/// </summary>
		[AtributoCampo(NomeCampo = "idviagemadministradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string IdViagemAdministradora
		{
			get { return _IdViagemAdministradora; }
			set
			{
				OnPropertyChanging("IdViagemAdministradora", _IdViagemAdministradora, value);
				this._IdViagemAdministradora = value;
				OnPropertyChanged("IdViagemAdministradora");
			}
		}

		/// <summary>
		/// Required numeric latitudedestino declared with Decimais 2; as a non-nullable decimal it
		/// reads 0 when unset, which cannot be told apart from a real zero coordinate.
		/// </summary>
		[AtributoCampo(NomeCampo = "latitudedestino", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal LatitudeDestino
		{
			get { return _LatitudeDestino; }
			set
			{
				OnPropertyChanging("LatitudeDestino", _LatitudeDestino, value);
				this._LatitudeDestino = value;
				OnPropertyChanged("LatitudeDestino");
			}
		}

		/// <summary>
		/// Required numeric latitudeorigem with the same declaration as LatitudeDestino; origin and
		/// destination are set independently.
		/// </summary>
		[AtributoCampo(NomeCampo = "latitudeorigem", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal LatitudeOrigem
		{
			get { return _LatitudeOrigem; }
			set
			{
				OnPropertyChanging("LatitudeOrigem", _LatitudeOrigem, value);
				this._LatitudeOrigem = value;
				OnPropertyChanged("LatitudeOrigem");
			}
		}

		/// <summary>
		/// Required numeric longitudedestino with Decimais 2; together with LatitudeDestino it
		/// forms the destination point.
		/// </summary>
		[AtributoCampo(NomeCampo = "longitudedestino", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal LongitudeDestino
		{
			get { return _LongitudeDestino; }
			set
			{
				OnPropertyChanging("LongitudeDestino", _LongitudeDestino, value);
				this._LongitudeDestino = value;
				OnPropertyChanged("LongitudeDestino");
			}
		}

		/// <summary>
		/// Required numeric longitudeorigem; together with LatitudeOrigem it forms the origin
		/// point, and both read 0 until they are set.
		/// </summary>
		[AtributoCampo(NomeCampo = "longitudeorigem", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal LongitudeOrigem
		{
			get { return _LongitudeOrigem; }
			set
			{
				OnPropertyChanging("LongitudeOrigem", _LongitudeOrigem, value);
				this._LongitudeOrigem = value;
				OnPropertyChanged("LongitudeOrigem");
			}
		}

		/// <summary>
		/// Required int4 modalidadelocalimpressao holding an integer mode that reads 0 when unset;
		/// IdLocalImpressao is stored separately.
		/// </summary>
		[AtributoCampo(NomeCampo = "modalidadelocalimpressao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int ModalidadeLocalImpressao
		{
			get { return _ModalidadeLocalImpressao; }
			set
			{
				OnPropertyChanging("ModalidadeLocalImpressao", _ModalidadeLocalImpressao, value);
				this._ModalidadeLocalImpressao = value;
				OnPropertyChanged("ModalidadeLocalImpressao");
			}
		}

		/// <summary>
		/// Optional varchar motorista; RazaoSocialMotorista is a separate field and is not derived
		/// from this one.
		/// </summary>
		[AtributoCampo(NomeCampo = "motorista", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Motorista
		{
			get { return _Motorista; }
			set
			{
				OnPropertyChanging("Motorista", _Motorista, value);
				this._Motorista = value;
				OnPropertyChanged("Motorista");
			}
		}

		/// <summary>
		/// Optional varchar numerocartao, kept as text so leading zeros are preserved; ValorCartao
		/// is the related decimal.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerocartao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroCartao
		{
			get { return _NumeroCartao; }
			set
			{
				OnPropertyChanging("NumeroCartao", _NumeroCartao, value);
				this._NumeroCartao = value;
				OnPropertyChanged("NumeroCartao");
			}
		}

		/// <summary>
		/// Optional varchar paisorigem; the type has no matching destination-country property.
		/// </summary>
		[AtributoCampo(NomeCampo = "paisorigem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PaisOrigem
		{
			get { return _PaisOrigem; }
			set
			{
				OnPropertyChanging("PaisOrigem", _PaisOrigem, value);
				this._PaisOrigem = value;
				OnPropertyChanged("PaisOrigem");
			}
		}

		/// <summary>
		/// Optional int4 qtdtotaleixos; no setter sums QtdTotalEixosVeiculo and the carreta counts
		/// into it, so it can disagree with them.
		/// </summary>
		[AtributoCampo(NomeCampo = "qtdtotaleixos", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? QtdTotalEixos
		{
			get { return _QtdTotalEixos; }
			set
			{
				OnPropertyChanging("QtdTotalEixos", _QtdTotalEixos, value);
				this._QtdTotalEixos = value;
				OnPropertyChanged("QtdTotalEixos");
			}
		}

		/// <summary>
		/// Required int4 roteirizar, an integer rather than a bool, so values other than 0 and 1
		/// are stored as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "roteirizar", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Roteirizar
		{
			get { return _Roteirizar; }
			set
			{
				OnPropertyChanging("Roteirizar", _Roteirizar, value);
				this._Roteirizar = value;
				OnPropertyChanged("Roteirizar");
			}
		}

		/// <summary>
		/// Optional int4 sequencia, a nullable part of the same key set as DiferenciadorSequencia.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Sequencia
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
		/// Optional int4 trajeto, the numeric counterpart of CodigoExternoTrajeto and
		/// TrajetoDescricao.
		/// </summary>
		[AtributoCampo(NomeCampo = "trajeto", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Trajeto
		{
			get { return _Trajeto; }
			set
			{
				OnPropertyChanging("Trajeto", _Trajeto, value);
				this._Trajeto = value;
				OnPropertyChanged("Trajeto");
			}
		}

		/// <summary>
		/// Optional int4 unidade, the last of the nullable company key parts.
		/// </summary>
		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Unidade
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
		/// Required numeric valorcartao with Decimais 2, so a value such as 150.50 fits the
		/// declared scale; it reads 0 when unset.
		/// </summary>
		[AtributoCampo(NomeCampo = "valorcartao", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal ValorCartao
		{
			get { return _ValorCartao; }
			set
			{
				OnPropertyChanging("ValorCartao", _ValorCartao, value);
				this._ValorCartao = value;
				OnPropertyChanged("ValorCartao");
			}
		}

		/// <summary>
		/// Optional varchar veiculo; QtdTotalEixosVeiculo and CnpjCpfCodigoProprietarioVeiculo
		/// describe the same vehicle in separate fields.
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
		/// Optional varchar veiculocategoria, stored as text; nothing relates it to the axle
		/// counts.
		/// </summary>
		[AtributoCampo(NomeCampo = "veiculocategoria", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string VeiculoCategoria
		{
			get { return _VeiculoCategoria; }
			set
			{
				OnPropertyChanging("VeiculoCategoria", _VeiculoCategoria, value);
				this._VeiculoCategoria = value;
				OnPropertyChanged("VeiculoCategoria");
			}
		}

		/// <summary>
		/// Optional int4 administradorapef held as int?, which stays null when no value was
		/// assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "administradorapef", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? AdministradoraPef
		{
			get { return _AdministradoraPef; }
			set
			{
				OnPropertyChanging("AdministradoraPef", _AdministradoraPef, value);
				this._AdministradoraPef = value;
				OnPropertyChanged("AdministradoraPef");
			}
		}

		/// <summary>
		/// Optional varchar cidadedestino; nothing in this type keeps it consistent with UfDestino
		/// and CodigoIbgeDestino.
		/// </summary>
		[AtributoCampo(NomeCampo = "cidadedestino", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeDestino
		{
			get { return _CidadeDestino; }
			set
			{
				OnPropertyChanging("CidadeDestino", _CidadeDestino, value);
				this._CidadeDestino = value;
				OnPropertyChanged("CidadeDestino");
			}
		}

		/// <summary>
		/// Optional varchar cidadeorigem, which is not validated against UfOrigem or
		/// CodigoIbgeOrigem.
		/// </summary>
		[AtributoCampo(NomeCampo = "cidadeorigem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeOrigem
		{
			get { return _CidadeOrigem; }
			set
			{
				OnPropertyChanging("CidadeOrigem", _CidadeOrigem, value);
				this._CidadeOrigem = value;
				OnPropertyChanged("CidadeOrigem");
			}
		}

		/// <summary>
		/// Optional int8 idlocalimpressao, the only long in this type, so ids beyond the int range
		/// still fit.
		/// </summary>
		[AtributoCampo(NomeCampo = "idlocalimpressao", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long? IdLocalImpressao
		{
			get { return _IdLocalImpressao; }
			set
			{
				OnPropertyChanging("IdLocalImpressao", _IdLocalImpressao, value);
				this._IdLocalImpressao = value;
				OnPropertyChanged("IdLocalImpressao");
			}
		}

		/// <summary>
		/// Optional varchar mensagem, independent of Erro; setting either one never changes the
		/// other.
		/// </summary>
		[AtributoCampo(NomeCampo = "mensagem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Mensagem
		{
			get { return _Mensagem; }
			set
			{
				OnPropertyChanging("Mensagem", _Mensagem, value);
				this._Mensagem = value;
				OnPropertyChanged("Mensagem");
			}
		}

		/// <summary>
		/// Required int4 numerodocumentoviagem as a plain int, so an unset instance reads 0 rather
		/// than null.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerodocumentoviagem", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int NumeroDocumentoViagem
		{
			get { return _NumeroDocumentoViagem; }
			set
			{
				OnPropertyChanging("NumeroDocumentoViagem", _NumeroDocumentoViagem, value);
				this._NumeroDocumentoViagem = value;
				OnPropertyChanged("NumeroDocumentoViagem");
			}
		}

		/// <summary>
		/// Optional int4 axle count of Carreta1; null and 0 remain distinct values.
		/// </summary>
		[AtributoCampo(NomeCampo = "qtdtotaleixoscarreta1", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? QtdTotalEixosCarreta1
		{
			get { return _QtdTotalEixosCarreta1; }
			set
			{
				OnPropertyChanging("QtdTotalEixosCarreta1", _QtdTotalEixosCarreta1, value);
				this._QtdTotalEixosCarreta1 = value;
				OnPropertyChanged("QtdTotalEixosCarreta1");
			}
		}

		/// <summary>
		/// Optional int4 axle count of Carreta2, which can be set whether or not Carreta2 itself
		/// is.
		/// </summary>
		[AtributoCampo(NomeCampo = "qtdtotaleixoscarreta2", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? QtdTotalEixosCarreta2
		{
			get { return _QtdTotalEixosCarreta2; }
			set
			{
				OnPropertyChanging("QtdTotalEixosCarreta2", _QtdTotalEixosCarreta2, value);
				this._QtdTotalEixosCarreta2 = value;
				OnPropertyChanged("QtdTotalEixosCarreta2");
			}
		}

		/// <summary>
		/// Optional int4 axle count of Carreta3; together with the other two and
		/// QtdTotalEixosVeiculo it is one of four separate inputs.
		/// </summary>
		[AtributoCampo(NomeCampo = "qtdtotaleixoscarreta3", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? QtdTotalEixosCarreta3
		{
			get { return _QtdTotalEixosCarreta3; }
			set
			{
				OnPropertyChanging("QtdTotalEixosCarreta3", _QtdTotalEixosCarreta3, value);
				this._QtdTotalEixosCarreta3 = value;
				OnPropertyChanged("QtdTotalEixosCarreta3");
			}
		}

		/// <summary>
		/// Optional int4 axle count of the main vehicle; for 3 + 2 + 2 across the vehicle and two
		/// carretas a total would be 7, but nothing here writes that into QtdTotalEixos.
		/// </summary>
		[AtributoCampo(NomeCampo = "qtdtotaleixosveiculo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? QtdTotalEixosVeiculo
		{
			get { return _QtdTotalEixosVeiculo; }
			set
			{
				OnPropertyChanging("QtdTotalEixosVeiculo", _QtdTotalEixosVeiculo, value);
				this._QtdTotalEixosVeiculo = value;
				OnPropertyChanged("QtdTotalEixosVeiculo");
			}
		}

		/// <summary>
		/// Optional varchar razaosocialmotorista, kept apart from Motorista.
		/// </summary>
		[AtributoCampo(NomeCampo = "razaosocialmotorista", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string RazaoSocialMotorista
		{
			get { return _RazaoSocialMotorista; }
			set
			{
				OnPropertyChanging("RazaoSocialMotorista", _RazaoSocialMotorista, value);
				this._RazaoSocialMotorista = value;
				OnPropertyChanged("RazaoSocialMotorista");
			}
		}

		/// <summary>
		/// Optional varchar trajetodescricao, free text beside the numeric Trajeto.
		/// </summary>
		[AtributoCampo(NomeCampo = "trajetodescricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TrajetoDescricao
		{
			get { return _TrajetoDescricao; }
			set
			{
				OnPropertyChanging("TrajetoDescricao", _TrajetoDescricao, value);
				this._TrajetoDescricao = value;
				OnPropertyChanged("TrajetoDescricao");
			}
		}

		/// <summary>
		/// Optional varchar ufdestino; no length is declared, so any text is accepted.
		/// </summary>
		[AtributoCampo(NomeCampo = "ufdestino", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfDestino
		{
			get { return _UfDestino; }
			set
			{
				OnPropertyChanging("UfDestino", _UfDestino, value);
				this._UfDestino = value;
				OnPropertyChanged("UfDestino");
			}
		}

		/// <summary>
		/// Optional varchar uforigem, the last property; like every setter here it notifies both
		/// before and after storing.
		/// </summary>
		[AtributoCampo(NomeCampo = "uforigem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfOrigem
		{
			get { return _UfOrigem; }
			set
			{
				OnPropertyChanging("UfOrigem", _UfOrigem, value);
				this._UfOrigem = value;
				OnPropertyChanged("UfOrigem");
			}
		}
	}
}
