/*
 * Holds one flat, serializable record with no logic of its own. Its property names fall into
 * status, buyer, delivery, supplier, payment and single-product groups, and it derives from
 * BaseTypes. Each value lives in a private field behind a property whose setter first calls
 * OnPropertyChanging with the property name, the stored value and the incoming value, then assigns
 * the field, then calls OnPropertyChanged with the same name. Every property also carries an
 * AtributoCampo attribute with a column name, SQL type, size, scale, required flag, default and
 * DbType that other code can read by reflection. No value is checked, converted or derived here.
 */
using System;
using System.Data;
using DrateVio.Virtual.Entity;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Types.CotacaoEletronica
{
	/// <summary>
	/// Classe que representa a entidade <see cref="RetornoEnviarPedido" />
	/// </summary>
	[Serializable]
	public class RetornoEnviarPedido : BaseTypes
	{

		/// <summary>
		/// Every field here is written only by its matching property setter. A direct assignment
		/// inside the class would store the value without either notification call. Unset fields
		/// keep the runtime defaults: null for strings, false for bools, zero for numbers,
		/// DateTime.MinValue for the two DateTime fields, TimeSpan.Zero for the TimeSpan field and
		/// null for the nullable int.
		/// </summary>
		private bool erro;
		private string mensagem;
		private string exceptioncontext;
		/// <summary>
		/// Plain int with no enum or range check, so any int, including zero and negatives, is
		/// stored exactly as the caller gives it.
		/// </summary>
		private int ambienteemissao;
		private int grupo;
		private int empresa;
		/// <summary>
		/// A 64-bit field, matching the int8 and Int64 metadata on its property. An identifier
		/// above 2147483647 fits here but would not fit the int fields used elsewhere in the class.
		/// </summary>
		private long idcotacao;
		private string codigoprodutooriginal;
		private string codigocotacaoreferencia;
		private string codigocotacao;
		private string cnpjcomprador;
		private string emailcomprador;
		private string ufcomprador;
		private string cidadecomprador;
		private string cepcomprador;
		private string bairrocomprador;
		private string logradourocomprador;
		private string logradouronumerocomprador;
		private string complementocomprador;
		private string inscricaoestadualcomprador;
		private string inscricaomunicipalcomprador;
		/// <summary>
		/// Stored as an int with int4 metadata rather than as one of the bool fields with boolean
		/// metadata, so callers must agree on its numeric values; the class passes any int through
		/// unchanged.
		/// </summary>
		private int optantesimplescomprador;
		private string nomefantasiacomprador;
		private string razaosocialcomprador;
		/// <summary>
		/// The only field whose property metadata sets Obrigatorio to true. The class never sets or
		/// checks DateTimeKind, so the Kind stored is whatever the caller supplied.
		/// </summary>
		private DateTime datahorautc;
		/// <summary>
		/// The only nullable field, so null (no value) stays distinct from zero days, unlike the
		/// int fields, which read 0 when never set.
		/// </summary>
		private int? diaspagamento;
		private string bairroentrega;
		private string cepentrega;
		private string complementoentrega;
		private string logradouroentrega;
		private string logradouronumeroentrega;
		private string municipioentrega;
		private string ufentrega;
		private string cnpjcpffornecedor;
		private string nomefantasiafornecedor;
		private string razaosocialfornecedor;
		private string emailfornecedor;
		private string uffornecedor;
		private string municipiofornecedor;
		private string cepfornecedor;
		private string bairrofornecedor;
		private string logradourofornecedor;
		private string logradouronumerofornecedor;
		private string complementofornecedor;
		private string telefonefornecedor;
		private string telefonedddfornecedor;
		private string telefoneramalfornecedor;
		private string codigopedido;
		/// <summary>
		/// An int defaulting to 0. Nothing here ties it to diaspagamento, tipovencimentopagamento
		/// or vencimentodataUtc, so the payment fields can disagree with one another.
		/// </summary>
		private int numeroparcelaspagamento;
		private string observacao;
		private string tipovencimentopagamento;
		/// <summary>
		/// Not computed from produtoquantidade and produtovalorunitario. For example, a quantity of
		/// 3 at a unit value of 10.00 leaves this at its prior value until a caller assigns 30.00
		/// itself.
		/// </summary>
		private decimal valortotal;
		/// <summary>
		/// Holds a full DateTime even though its property metadata declares a date column type.
		/// </summary>
		private DateTime vencimentodataUtc;
		private int diasparaentrega;
		private string produtocodigooriginal;
		private string produtocodigoauxiliar1;
		private string produtodescricao;
		private string grupoprodutocodigo;
		private string grupoprodutodescricao;
		private string unidademedidacodigo;
		private string unidademedidadescricao;
		/// <summary>
		/// The class does not use this flag on produtoquantidade. A quantity of 2.5 is stored even
		/// when this is false.
		/// </summary>
		private bool unidademedidapermitedecimal;
		private decimal produtoquantidade;
		private bool somentediasuteis;
		private decimal produtovalorunitario;
		/// <summary>
		/// A TimeSpan, so it can hold negative spans or spans over 24 hours; no setter limits it.
		/// </summary>
		private TimeSpan faixahorarioutc;

		/// <summary>
		/// The AtributoCampo arguments follow one pattern across the class. NomeCampo is the
		/// property name in lower case, except vencimentodataUtc. TamanhoSql and Decimais are 0,
		/// except 15 and 2 on the three numeric columns. PrimaryKey is false everywhere.
		/// Obrigatorio is false everywhere except DataHoraUtc. ValorPadrao is null, except 0 on the
		/// three numeric columns.
		/// </summary>
		[AtributoCampo(NomeCampo="erro", TipoSql = "boolean", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool Erro
		{
			// Reads never trigger notifications; only the setter calls into the base class hooks.
			get { return this.erro; }
			// Nothing compares the new value with the stored one first. Assigning the same value,
			// such as false over false, still makes both notification calls.
			set {
				// Value-type old and new values are cast to object here. The same cast appears on
				// every bool, int, long, decimal, DateTime, TimeSpan and nullable int property,
				// while the string properties pass their references directly.
				OnPropertyChanging("Erro",(object)this.erro,(object)value);
				// The assignment sits between the two calls. Code reached from OnPropertyChanging
				// that reads Erro sees the old value, and code reached from OnPropertyChanged sees
				// the new one; swapping the lines would reverse that.
				this.erro = value;
				OnPropertyChanged("Erro");
			}
		}

		/// <summary>
		/// Typed varchar with TamanhoSql 0 like the other string columns, so this class declares no
		/// length for it and enforces none.
		/// </summary>
		[AtributoCampo(NomeCampo="mensagem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Mensagem
		{
			get { return this.mensagem; }
			set {
				// On the first assignment the old value passed is null, because string fields
				// start as null.
				OnPropertyChanging("Mensagem",this.mensagem,value);
				// The name strings in this setter are literals. Renaming the property without
				// editing both strings would make the notifications carry the old name, and
				// nothing checks that they match.
				this.mensagem = value;
				OnPropertyChanged("Mensagem");
			}
		}

		[AtributoCampo(NomeCampo="exceptioncontext", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ExceptionContext
		{
			get { return this.exceptioncontext; }
			set {
				OnPropertyChanging("ExceptionContext",this.exceptioncontext,value);
				this.exceptioncontext = value;
				OnPropertyChanged("ExceptionContext");
			}
		}

		/// <summary>
		/// The int4 and Int32 metadata matches the int property type. The attribute and the C# type
		/// are written separately, so changing one does not change the other.
		/// </summary>
		[AtributoCampo(NomeCampo="ambienteemissao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int AmbienteEmissao
		{
			get { return this.ambienteemissao; }
			set {
				// The boxed old value is 0 on the first assignment, because int fields start at
				// zero.
				OnPropertyChanging("AmbienteEmissao",(object)this.ambienteemissao,(object)value);
				this.ambienteemissao = value;
				OnPropertyChanged("AmbienteEmissao");
			}
		}
		/// <summary>
		/// Declared as int8 and Int64 to line up with the long property. It is not flagged as a
		/// primary key; no property in this class is.
		/// </summary>
		[AtributoCampo(NomeCampo="idcotacao", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long IDCotacao
		{
			get { return this.idcotacao; }
			set {
				// Boxing a long yields a boxed Int64, so code reached from OnPropertyChanging
				// receives long objects here, not int.
				OnPropertyChanging("IDCotacao",(object)this.idcotacao,(object)value);
				this.idcotacao = value;
				OnPropertyChanged("IDCotacao");
			}
		}

		/// <summary>
		/// A separate column from ProdutoCodigoOriginal further down. Both exist as independent
		/// string properties, and setting one leaves the other unchanged.
		/// </summary>
		[AtributoCampo(NomeCampo="codigoprodutooriginal", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoProdutoOriginal
		{
			get { return this.codigoprodutooriginal; }
			set {
				OnPropertyChanging("CodigoProdutoOriginal",this.codigoprodutooriginal,value);
				this.codigoprodutooriginal = value;
				OnPropertyChanged("CodigoProdutoOriginal");
			}
		}

		[AtributoCampo(NomeCampo="codigocotacaoreferencia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoCotacaoReferencia
		{
			get { return this.codigocotacaoreferencia; }
			set {
				OnPropertyChanging("CodigoCotacaoReferencia",this.codigocotacaoreferencia,value);
				this.codigocotacaoreferencia = value;
				OnPropertyChanged("CodigoCotacaoReferencia");
			}
		}

		/// <summary>
		/// CodigoCotacao and CodigoCotacaoReferencia are independent strings. Nothing here copies
		/// or compares them, and both may be null at once.
		/// </summary>
		[AtributoCampo(NomeCampo="codigocotacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoCotacao
		{
			get { return this.codigocotacao; }
			set {
				OnPropertyChanging("CodigoCotacao",this.codigocotacao,value);
				this.codigocotacao = value;
				OnPropertyChanged("CodigoCotacao");
			}
		}
		/// <summary>
		/// These properties appear after the code properties while their fields are declared before
		/// idcotacao. Only the property metadata, not field order, links each value to its column
		/// name.
		/// </summary>
		[AtributoCampo(NomeCampo="grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return this.grupo; }
			set {
				OnPropertyChanging("Grupo",(object)this.grupo,(object)value);
				this.grupo = value;
				OnPropertyChanged("Grupo");
			}
		}
		[AtributoCampo(NomeCampo="empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return this.empresa; }
			set {
				OnPropertyChanging("Empresa",(object)this.empresa,(object)value);
				this.empresa = value;
				OnPropertyChanged("Empresa");
			}
		}

		/// <summary>
		/// Stored exactly as given, with no digit, length or punctuation checks. A value with
		/// separators and one without are different strings to this class.
		/// </summary>
		[AtributoCampo(NomeCampo="cnpjcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjComprador
		{
			get { return this.cnpjcomprador; }
			set {
				OnPropertyChanging("CnpjComprador",this.cnpjcomprador,value);
				this.cnpjcomprador = value;
				OnPropertyChanged("CnpjComprador");
			}
		}

		[AtributoCampo(NomeCampo="nomefantasiacomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFantasiaComprador
		{
			get { return this.nomefantasiacomprador; }
			set {
				OnPropertyChanging("NomeFantasiaComprador",this.nomefantasiacomprador,value);
				this.nomefantasiacomprador = value;
				OnPropertyChanged("NomeFantasiaComprador");
			}
		}

		[AtributoCampo(NomeCampo="razaosocialcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string RazaoSocialComprador
		{
			get { return this.razaosocialcomprador; }
			set {
				OnPropertyChanging("RazaoSocialComprador",this.razaosocialcomprador,value);
				this.razaosocialcomprador = value;
				OnPropertyChanged("RazaoSocialComprador");
			}
		}

		[AtributoCampo(NomeCampo="emailcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string EmailComprador
		{
			get { return this.emailcomprador; }
			set {
				OnPropertyChanging("EmailComprador",this.emailcomprador,value);
				this.emailcomprador = value;
				OnPropertyChanged("EmailComprador");
			}
		}

		/// <summary>
		/// No length or case is enforced, so a two-letter value and a longer one are stored alike.
		/// </summary>
		[AtributoCampo(NomeCampo="ufcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UFComprador
		{
			get { return this.ufcomprador; }
			set {
				OnPropertyChanging("UFComprador",this.ufcomprador,value);
				this.ufcomprador = value;
				OnPropertyChanged("UFComprador");
			}
		}

		[AtributoCampo(NomeCampo="cidadecomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeComprador
		{
			get { return this.cidadecomprador; }
			set {
				OnPropertyChanging("CidadeComprador",this.cidadecomprador,value);
				this.cidadecomprador = value;
				OnPropertyChanged("CidadeComprador");
			}
		}

		/// <summary>
		/// Kept as a string, so leading zeros survive; an int field would drop them.
		/// </summary>
		[AtributoCampo(NomeCampo="cepcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CepComprador
		{
			get { return this.cepcomprador; }
			set {
				OnPropertyChanging("CepComprador",this.cepcomprador,value);
				this.cepcomprador = value;
				OnPropertyChanged("CepComprador");
			}
		}

		[AtributoCampo(NomeCampo="bairrocomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string BairroComprador
		{
			get { return this.bairrocomprador; }
			set {
				OnPropertyChanging("BairroComprador",this.bairrocomprador,value);
				this.bairrocomprador = value;
				OnPropertyChanged("BairroComprador");
			}
		}

		[AtributoCampo(NomeCampo="logradourocomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string LogradouroComprador
		{
			get { return this.logradourocomprador; }
			set {
				OnPropertyChanging("LogradouroComprador",this.logradourocomprador,value);
				this.logradourocomprador = value;
				OnPropertyChanged("LogradouroComprador");
			}
		}

		[AtributoCampo(NomeCampo="logradouronumerocomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string LogradouroNumeroComprador
		{
			get { return this.logradouronumerocomprador; }
			set {
				OnPropertyChanging("LogradouroNumeroComprador",this.logradouronumerocomprador,value);
				this.logradouronumerocomprador = value;
				OnPropertyChanged("LogradouroNumeroComprador");
			}
		}

		[AtributoCampo(NomeCampo="complementocomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ComplementoComprador
		{
			get { return this.complementocomprador; }
			set {
				OnPropertyChanging("ComplementoComprador",this.complementocomprador,value);
				this.complementocomprador = value;
				OnPropertyChanged("ComplementoComprador");
			}
		}

		/// <summary>
		/// Both registration fields are free strings. Empty and null stay distinct here because the
		/// setter does no trimming or conversion.
		/// </summary>
		[AtributoCampo(NomeCampo="inscricaoestadualcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string InscricaoEstadualComprador
		{
			get { return this.inscricaoestadualcomprador; }
			set {
				OnPropertyChanging("InscricaoEstadualComprador",this.inscricaoestadualcomprador,value);
				this.inscricaoestadualcomprador = value;
				OnPropertyChanged("InscricaoEstadualComprador");
			}
		}

		[AtributoCampo(NomeCampo="inscricaomunicipalcomprador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string InscricaoMunicipalComprador
		{
			get { return this.inscricaomunicipalcomprador; }
			set {
				OnPropertyChanging("InscricaoMunicipalComprador",this.inscricaomunicipalcomprador,value);
				this.inscricaomunicipalcomprador = value;
				OnPropertyChanged("InscricaoMunicipalComprador");
			}
		}
		/// <summary>
		/// The int4 metadata matches the int type of this property, not a boolean column.
		/// </summary>
		[AtributoCampo(NomeCampo="optantesimplescomprador", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int OptanteSimplesComprador
		{
			get { return this.optantesimplescomprador; }
			set {
				OnPropertyChanging("OptanteSimplesComprador",(object)this.optantesimplescomprador,(object)value);
				this.optantesimplescomprador = value;
				OnPropertyChanged("OptanteSimplesComprador");
			}
		}
		/// <summary>
		/// The required flag lives only in metadata. The setter still accepts any DateTime, and an
		/// instance whose property was never set reads DateTime.MinValue.
		/// </summary>
		[AtributoCampo(NomeCampo="datahorautc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DataHoraUtc
		{
			get { return this.datahorautc; }
			set {
				// Boxing a DateTime copies the struct, so the old value handed to
				// OnPropertyChanging stays the same after the field is overwritten.
				OnPropertyChanging("DataHoraUtc",(object)this.datahorautc,(object)value);
				this.datahorautc = value;
				OnPropertyChanged("DataHoraUtc");
			}
		}
		/// <summary>
		/// The metadata declares an int4 column like the non-nullable ints, although this property
		/// alone can carry null.
		/// </summary>
		[AtributoCampo(NomeCampo="diaspagamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? DiasPagamento
		{
			get { return this.diaspagamento; }
			set {
				// Boxing a nullable int gives a null reference when it has no value and a boxed
				// int otherwise. For example, moving from null to 30 passes null and then a boxed
				// 30, never a boxed nullable.
				OnPropertyChanging("DiasPagamento",(object)this.diaspagamento,(object)value);
				this.diaspagamento = value;
				OnPropertyChanged("DiasPagamento");
			}
		}

		/// <summary>
		/// The delivery address fields are stored apart from the buyer address fields, and no
		/// member copies one set into the other. A delivery field stays null until it is assigned.
		/// </summary>
		[AtributoCampo(NomeCampo="bairroentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string BairroEntrega
		{
			get { return this.bairroentrega; }
			set {
				OnPropertyChanging("BairroEntrega",this.bairroentrega,value);
				this.bairroentrega = value;
				OnPropertyChanged("BairroEntrega");
			}
		}

		[AtributoCampo(NomeCampo="cepentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CepEntrega
		{
			get { return this.cepentrega; }
			set {
				OnPropertyChanging("CepEntrega",this.cepentrega,value);
				this.cepentrega = value;
				OnPropertyChanged("CepEntrega");
			}
		}

		[AtributoCampo(NomeCampo="complementoentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ComplementoEntrega
		{
			get { return this.complementoentrega; }
			set {
				OnPropertyChanging("ComplementoEntrega",this.complementoentrega,value);
				this.complementoentrega = value;
				OnPropertyChanged("ComplementoEntrega");
			}
		}

		[AtributoCampo(NomeCampo="logradouroentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string LogradouroEntrega
		{
			get { return this.logradouroentrega; }
			set {
				OnPropertyChanging("LogradouroEntrega",this.logradouroentrega,value);
				this.logradouroentrega = value;
				OnPropertyChanged("LogradouroEntrega");
			}
		}

		[AtributoCampo(NomeCampo="logradouronumeroentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string LogradouroNumeroEntrega
		{
			get { return this.logradouronumeroentrega; }
			set {
				OnPropertyChanging("LogradouroNumeroEntrega",this.logradouronumeroentrega,value);
				this.logradouronumeroentrega = value;
				OnPropertyChanged("LogradouroNumeroEntrega");
			}
		}

		/// <summary>
		/// The delivery set names its city column municipioentrega, while the buyer set uses
		/// cidadecomprador. Code mapping between the two must pair them by name itself.
		/// </summary>
		[AtributoCampo(NomeCampo="municipioentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string MunicipioEntrega
		{
			get { return this.municipioentrega; }
			set {
				OnPropertyChanging("MunicipioEntrega",this.municipioentrega,value);
				this.municipioentrega = value;
				OnPropertyChanged("MunicipioEntrega");
			}
		}

		[AtributoCampo(NomeCampo="ufentrega", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UFEntrega
		{
			get { return this.ufentrega; }
			set {
				OnPropertyChanging("UFEntrega",this.ufentrega,value);
				this.ufentrega = value;
				OnPropertyChanged("UFEntrega");
			}
		}

		/// <summary>
		/// One string column for the supplier tax number. The class does not tell from length or
		/// format which kind of number it holds.
		/// </summary>
		[AtributoCampo(NomeCampo="cnpjcpffornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfFornecedor
		{
			get { return this.cnpjcpffornecedor; }
			set {
				OnPropertyChanging("CnpjCpfFornecedor",this.cnpjcpffornecedor,value);
				this.cnpjcpffornecedor = value;
				OnPropertyChanged("CnpjCpfFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="nomefantasiafornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFantasiaFornecedor
		{
			get { return this.nomefantasiafornecedor; }
			set {
				OnPropertyChanging("NomeFantasiaFornecedor",this.nomefantasiafornecedor,value);
				this.nomefantasiafornecedor = value;
				OnPropertyChanged("NomeFantasiaFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="razaosocialfornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string RazaoSocialFornecedor
		{
			get { return this.razaosocialfornecedor; }
			set {
				OnPropertyChanging("RazaoSocialFornecedor",this.razaosocialfornecedor,value);
				this.razaosocialfornecedor = value;
				OnPropertyChanged("RazaoSocialFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="emailfornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string EmailFornecedor
		{
			get { return this.emailfornecedor; }
			set {
				OnPropertyChanging("EmailFornecedor",this.emailfornecedor,value);
				this.emailfornecedor = value;
				OnPropertyChanged("EmailFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="uffornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UFFornecedor
		{
			get { return this.uffornecedor; }
			set {
				OnPropertyChanging("UFFornecedor",this.uffornecedor,value);
				this.uffornecedor = value;
				OnPropertyChanged("UFFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="municipiofornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string MunicipioFornecedor
		{
			get { return this.municipiofornecedor; }
			set {
				OnPropertyChanging("MunicipioFornecedor",this.municipiofornecedor,value);
				this.municipiofornecedor = value;
				OnPropertyChanged("MunicipioFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="cepfornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CepFornecedor
		{
			get { return this.cepfornecedor; }
			set {
				OnPropertyChanging("CepFornecedor",this.cepfornecedor,value);
				this.cepfornecedor = value;
				OnPropertyChanged("CepFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="bairrofornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string BairroFornecedor
		{
			get { return this.bairrofornecedor; }
			set {
				OnPropertyChanging("BairroFornecedor",this.bairrofornecedor,value);
				this.bairrofornecedor = value;
				OnPropertyChanged("BairroFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="logradourofornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string LogradouroFornecedor
		{
			get { return this.logradourofornecedor; }
			set {
				OnPropertyChanging("LogradouroFornecedor",this.logradourofornecedor,value);
				this.logradourofornecedor = value;
				OnPropertyChanged("LogradouroFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="logradouronumerofornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string LogradouroNumeroFornecedor
		{
			get { return this.logradouronumerofornecedor; }
			set {
				OnPropertyChanging("LogradouroNumeroFornecedor",this.logradouronumerofornecedor,value);
				this.logradouronumerofornecedor = value;
				OnPropertyChanged("LogradouroNumeroFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="complementofornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ComplementoFornecedor
		{
			get { return this.complementofornecedor; }
			set {
				OnPropertyChanging("ComplementoFornecedor",this.complementofornecedor,value);
				this.complementofornecedor = value;
				OnPropertyChanged("ComplementoFornecedor");
			}
		}

		/// <summary>
		/// The phone number, area code and extension are three separate strings, so leading zeros
		/// in any part are kept. Nothing joins them into one number here.
		/// </summary>
		[AtributoCampo(NomeCampo="telefonefornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TelefoneFornecedor
		{
			get { return this.telefonefornecedor; }
			set {
				OnPropertyChanging("TelefoneFornecedor",this.telefonefornecedor,value);
				this.telefonefornecedor = value;
				OnPropertyChanged("TelefoneFornecedor");
			}
		}

		[AtributoCampo(NomeCampo="telefonedddfornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TelefoneDDDFornecedor
		{
			get { return this.telefonedddfornecedor; }
			set {
				OnPropertyChanging("TelefoneDDDFornecedor",this.telefonedddfornecedor,value);
				this.telefonedddfornecedor = value;
				OnPropertyChanged("TelefoneDDDFornecedor");
			}
		}
		/// <summary>
		/// The attribute metadata and the property type are declared independently.
		/// </summary>
		[AtributoCampo(NomeCampo="telefoneramalfornecedor", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TelefoneRamalFornecedor
		{
			get { return this.telefoneramalfornecedor; }
			set {
				OnPropertyChanging("TelefoneRamalFornecedor",this.telefoneramalfornecedor,value);
				this.telefoneramalfornecedor = value;
				OnPropertyChanged("TelefoneRamalFornecedor");
			}
		}

		/// <summary>
		/// A plain string with no link to IDCotacao or CodigoCotacao; any pairing between them is
		/// made by callers.
		/// </summary>
		[AtributoCampo(NomeCampo="codigopedido", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoPedido
		{
			get { return this.codigopedido; }
			set {
				OnPropertyChanging("CodigoPedido",this.codigopedido,value);
				this.codigopedido = value;
				OnPropertyChanged("CodigoPedido");
			}
		}
		/// <summary>
		/// Defaults to 0 when unset. Zero and negative counts are stored as given, since the setter
		/// checks nothing.
		/// </summary>
		[AtributoCampo(NomeCampo="numeroparcelaspagamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int NumeroParcelasPagamento
		{
			get { return this.numeroparcelaspagamento; }
			set {
				OnPropertyChanging("NumeroParcelasPagamento",(object)this.numeroparcelaspagamento,(object)value);
				this.numeroparcelaspagamento = value;
				OnPropertyChanged("NumeroParcelasPagamento");
			}
		}

		[AtributoCampo(NomeCampo="observacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Observacao
		{
			get { return this.observacao; }
			set {
				OnPropertyChanging("Observacao",this.observacao,value);
				this.observacao = value;
				OnPropertyChanged("Observacao");
			}
		}

		/// <summary>
		/// Free text with no fixed set of values. Any string, including null, is accepted.
		/// </summary>
		[AtributoCampo(NomeCampo="tipovencimentopagamento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TipoVencimentoPagamento
		{
			get { return this.tipovencimentopagamento; }
			set {
				OnPropertyChanging("TipoVencimentoPagamento",this.tipovencimentopagamento,value);
				this.tipovencimentopagamento = value;
				OnPropertyChanged("TipoVencimentoPagamento");
			}
		}
		/// <summary>
		/// The metadata declares numeric with TamanhoSql 15 and Decimais 2, but the setter does no
		/// rounding. A value such as 10.005 stays 10.005 in the field.
		/// </summary>
		[AtributoCampo(NomeCampo="valortotal", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = 0, DbType = DbType.Decimal)]
		public decimal ValorTotal
		{
			get { return this.valortotal; }
			set {
				// The decimal is boxed with its full scale, so 10.50 and 10.5 reach
				// OnPropertyChanging as distinct representations of an equal value.
				OnPropertyChanging("ValorTotal",(object)this.valortotal,(object)value);
				this.valortotal = value;
				OnPropertyChanged("ValorTotal");
			}
		}
		/// <summary>
		/// NomeCampo keeps an uppercase U here, unlike every other column name in the class. The
		/// metadata pairs a date column type and DbType.Date with a DateTime property that can
		/// still carry a time of day.
		/// </summary>
		[AtributoCampo(NomeCampo="vencimentodataUtc", TipoSql = "date", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Date)]
		public DateTime VencimentoDataUtc
		{
			get { return this.vencimentodataUtc; }
			set {
				OnPropertyChanging("VencimentoDataUtc",(object)this.vencimentodataUtc,(object)value);
				this.vencimentodataUtc = value;
				OnPropertyChanged("VencimentoDataUtc");
			}
		}
		/// <summary>
		/// A plain day count. No date is derived from it here, and SomenteDiasUteis does not change
		/// its value.
		/// </summary>
		[AtributoCampo(NomeCampo="diasparaentrega", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int DiasParaEntrega
		{
			get { return this.diasparaentrega; }
			set {
				OnPropertyChanging("DiasParaEntrega",(object)this.diasparaentrega,(object)value);
				this.diasparaentrega = value;
				OnPropertyChanged("DiasParaEntrega");
			}
		}

		/// <summary>
		/// A second product code string, independent of CodigoProdutoOriginal above. Each has its
		/// own column name, so both must be set if both are expected.
		/// </summary>
		[AtributoCampo(NomeCampo="produtocodigooriginal", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ProdutoCodigoOriginal
		{
			get { return this.produtocodigooriginal; }
			set {
				OnPropertyChanging("ProdutoCodigoOriginal",this.produtocodigooriginal,value);
				this.produtocodigooriginal = value;
				OnPropertyChanged("ProdutoCodigoOriginal");
			}
		}

		[AtributoCampo(NomeCampo="produtocodigoauxiliar1", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ProdutoCodigoAuxiliar1
		{
			get { return this.produtocodigoauxiliar1; }
			set {
				OnPropertyChanging("ProdutoCodigoAuxiliar1",this.produtocodigoauxiliar1,value);
				this.produtocodigoauxiliar1 = value;
				OnPropertyChanged("ProdutoCodigoAuxiliar1");
			}
		}

		[AtributoCampo(NomeCampo="produtodescricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ProdutoDescricao
		{
			get { return this.produtodescricao; }
			set {
				OnPropertyChanging("ProdutoDescricao",this.produtodescricao,value);
				this.produtodescricao = value;
				OnPropertyChanged("ProdutoDescricao");
			}
		}

		/// <summary>
		/// Group code and group description are separate strings; the class does not look one up
		/// from the other.
		/// </summary>
		[AtributoCampo(NomeCampo="grupoprodutocodigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string GrupoProdutoCodigo
		{
			get { return this.grupoprodutocodigo; }
			set {
				OnPropertyChanging("GrupoProdutoCodigo",this.grupoprodutocodigo,value);
				this.grupoprodutocodigo = value;
				OnPropertyChanged("GrupoProdutoCodigo");
			}
		}

		[AtributoCampo(NomeCampo="grupoprodutodescricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string GrupoProdutoDescricao
		{
			get { return this.grupoprodutodescricao; }
			set {
				OnPropertyChanging("GrupoProdutoDescricao",this.grupoprodutodescricao,value);
				this.grupoprodutodescricao = value;
				OnPropertyChanged("GrupoProdutoDescricao");
			}
		}

		[AtributoCampo(NomeCampo="unidademedidacodigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UnidadeMedidaCodigo
		{
			get { return this.unidademedidacodigo; }
			set {
				OnPropertyChanging("UnidadeMedidaCodigo",this.unidademedidacodigo,value);
				this.unidademedidacodigo = value;
				OnPropertyChanged("UnidadeMedidaCodigo");
			}
		}

		[AtributoCampo(NomeCampo="unidademedidadescricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UnidadeMedidaDescricao
		{
			get { return this.unidademedidadescricao; }
			set {
				OnPropertyChanging("UnidadeMedidaDescricao",this.unidademedidadescricao,value);
				this.unidademedidadescricao = value;
				OnPropertyChanged("UnidadeMedidaDescricao");
			}
		}

		/// <summary>
		/// Boolean metadata and a bool property. Unset, it reads false, which the class does not
		/// distinguish from an explicit false.
		/// </summary>
		[AtributoCampo(NomeCampo="unidademedidapermitedecimal", TipoSql = "boolean", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool UnidadeMedidaPermiteDecimal
		{
			get { return this.unidademedidapermitedecimal; }
			set {
				OnPropertyChanging("UnidadeMedidaPermiteDecimal",(object)this.unidademedidapermitedecimal,(object)value);
				this.unidademedidapermitedecimal = value;
				OnPropertyChanged("UnidadeMedidaPermiteDecimal");
			}
		}
		/// <summary>
		/// Uses the same numeric 15 and 2 metadata as ValorTotal. A quantity like 1.234 is stored
		/// as given, whatever UnidadeMedidaPermiteDecimal says.
		/// </summary>
		[AtributoCampo(NomeCampo="produtoquantidade", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = 0, DbType = DbType.Decimal)]
		public decimal ProdutoQuantidade
		{
			get { return this.produtoquantidade; }
			set {
				OnPropertyChanging("ProdutoQuantidade",(object)this.produtoquantidade,(object)value);
				this.produtoquantidade = value;
				OnPropertyChanged("ProdutoQuantidade");
			}
		}
		/// <summary>
		/// A bool read by no other member here. Changing it does not alter DiasParaEntrega or any
		/// date.
		/// </summary>
		[AtributoCampo(NomeCampo="somentediasuteis", TipoSql = "boolean", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool SomenteDiasUteis
		{
			get { return this.somentediasuteis; }
			set {
				OnPropertyChanging("SomenteDiasUteis",(object)this.somentediasuteis,(object)value);
				this.somentediasuteis = value;
				OnPropertyChanged("SomenteDiasUteis");
			}
		}
		/// <summary>
		/// Uses the same numeric metadata and ValorPadrao of 0 as the other two decimal columns.
		/// The field itself starts at 0 regardless of that attribute value.
		/// </summary>
		[AtributoCampo(NomeCampo="produtovalorunitario", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = 0, DbType = DbType.Decimal)]
		public decimal ProdutoValorUnitario
		{
			get { return this.produtovalorunitario; }
			set {
				OnPropertyChanging("ProdutoValorUnitario",(object)this.produtovalorunitario,(object)value);
				this.produtovalorunitario = value;
				OnPropertyChanged("ProdutoValorUnitario");
			}
		}
		/// <summary>
		/// The metadata pairs an interval TipoSql with DbType.Time on a TimeSpan property. The
		/// setter passes values over 24 hours or below zero unchanged.
		/// </summary>
		[AtributoCampo(NomeCampo="faixahorarioutc", TipoSql = "interval", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Time)]
		public TimeSpan FaixaHorarioUtc
		{
			get { return this.faixahorarioutc; }
			set {
				// The TimeSpan is boxed like the other structs, so the old value passed to
				// OnPropertyChanging is a copy taken before the assignment.
				OnPropertyChanging("FaixaHorarioUtc",(object)this.faixahorarioutc,(object)value);
				this.faixahorarioutc = value;
				OnPropertyChanged("FaixaHorarioUtc");
			}
		}

	}
}
