/*
 * Holds one record of 26 properties, each backed by a private field and tagged with AtributoCampo
 * naming its lowercase column, SQL type and DbType. Every setter calls OnPropertyChanging with the
 * property name, old value and new value, writes the field, then calls OnPropertyChanged, so all
 * writes go through that pair of calls. Only five columns are required, bitrem and the four
 * combustivel columns, all plain int. Every other column is optional and held as a string or a
 * nullable number. No attribute in the class sets PrimaryKey = true.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Veiculo : BaseTypes
	{
		/// <summary>
		/// Field order matches the property order below, and the two short? fields are the only
		/// ones backed by int2 columns.
		/// </summary>
		private int _Bitrem;
		private int? _CapacidadeCarga;
		private int? _CapacidadeM3;
		private string _CodigoRENAVAM;
		private int _CombustivelAlcool;
		private int _CombustivelDiesel;
		private int _CombustivelGas;
		private int _CombustivelGasolina;
		private string _CorCabine;
		private string _NumeroFrota;
		private string _Placa;
		private string _Proprietario;
		private int? _Tara;
		private string _UfEmplacamento;
		private string _TipoVeiculo;
		private short? _AnoFabricacao;
		private short? _AnoModelo;
		private int? _CentroCusto;
		private string _Chassi;
		private string _CidadeEmplacamento;
		private string _Marca;
		private string _MarcaVeiculo;
		private string _Modelo;
		private string _ModeloVeiculo;
		private string _NumeroChassi;
		private string _PaisEmplacamento;

		/// <summary>
		/// Required int4 held as non-nullable int, so an unassigned instance reads 0 rather than
		/// null; the four combustivel properties follow the same rule.
		/// </summary>
		[AtributoCampo(NomeCampo = "bitrem", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Bitrem
		{
			get { return _Bitrem; }
			set
			{
				// Called even when the new value equals the current one, since no comparison
				// precedes it; this holds for every setter in the class.
				OnPropertyChanging("Bitrem", _Bitrem, value);
				this._Bitrem = value;
				OnPropertyChanged("Bitrem");
			}
		}

		/// <summary>
		/// Optional int4 held as int?, so null stays distinct from a stored 0; CapacidadeM3, Tara
		/// and CentroCusto use the same mapping.
		/// </summary>
		[AtributoCampo(NomeCampo = "capacidadecarga", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CapacidadeCarga
		{
			get { return _CapacidadeCarga; }
			set
			{
				OnPropertyChanging("CapacidadeCarga", _CapacidadeCarga, value);
				this._CapacidadeCarga = value;
				OnPropertyChanged("CapacidadeCarga");
			}
		}

		[AtributoCampo(NomeCampo = "capacidadem3", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CapacidadeM3
		{
			get { return _CapacidadeM3; }
			set
			{
				OnPropertyChanging("CapacidadeM3", _CapacidadeM3, value);
				this._CapacidadeM3 = value;
				OnPropertyChanged("CapacidadeM3");
			}
		}

		/// <summary>
		/// Optional varchar like every string column in this class, so Obrigatorio = false allows
		/// null.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigorenavam", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoRENAVAM
		{
			get { return _CodigoRENAVAM; }
			set
			{
				OnPropertyChanging("CodigoRENAVAM", _CodigoRENAVAM, value);
				this._CodigoRENAVAM = value;
				OnPropertyChanged("CodigoRENAVAM");
			}
		}

		/// <summary>
		/// CombustivelAlcool, CombustivelDiesel, CombustivelGas and CombustivelGasolina are four
		/// separate required int columns, so each is set and notified on its own.
		/// </summary>
		[AtributoCampo(NomeCampo = "combustivelalcool", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CombustivelAlcool
		{
			get { return _CombustivelAlcool; }
			set
			{
				OnPropertyChanging("CombustivelAlcool", _CombustivelAlcool, value);
				this._CombustivelAlcool = value;
				OnPropertyChanged("CombustivelAlcool");
			}
		}

		[AtributoCampo(NomeCampo = "combustiveldiesel", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CombustivelDiesel
		{
			get { return _CombustivelDiesel; }
			set
			{
				OnPropertyChanging("CombustivelDiesel", _CombustivelDiesel, value);
				this._CombustivelDiesel = value;
				OnPropertyChanged("CombustivelDiesel");
			}
		}

		[AtributoCampo(NomeCampo = "combustivelgas", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CombustivelGas
		{
			get { return _CombustivelGas; }
			set
			{
				OnPropertyChanging("CombustivelGas", _CombustivelGas, value);
				this._CombustivelGas = value;
				OnPropertyChanged("CombustivelGas");
			}
		}

		[AtributoCampo(NomeCampo = "combustivelgasolina", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CombustivelGasolina
		{
			get { return _CombustivelGasolina; }
			set
			{
				OnPropertyChanging("CombustivelGasolina", _CombustivelGasolina, value);
				this._CombustivelGasolina = value;
				OnPropertyChanged("CombustivelGasolina");
			}
		}

		[AtributoCampo(NomeCampo = "corcabine", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CorCabine
		{
			get { return _CorCabine; }
			set
			{
				OnPropertyChanging("CorCabine", _CorCabine, value);
				this._CorCabine = value;
				OnPropertyChanged("CorCabine");
			}
		}

		[AtributoCampo(NomeCampo = "numerofrota", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroFrota
		{
			get { return _NumeroFrota; }
			set
			{
				OnPropertyChanging("NumeroFrota", _NumeroFrota, value);
				this._NumeroFrota = value;
				OnPropertyChanged("NumeroFrota");
			}
		}

		/// <summary>
		/// Placa is optional like every other string here, and nothing in this class checks its
		/// content or format.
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

		[AtributoCampo(NomeCampo = "proprietario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Proprietario
		{
			get { return _Proprietario; }
			set
			{
				OnPropertyChanging("Proprietario", _Proprietario, value);
				this._Proprietario = value;
				OnPropertyChanged("Proprietario");
			}
		}

		[AtributoCampo(NomeCampo = "tara", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Tara
		{
			get { return _Tara; }
			set
			{
				OnPropertyChanging("Tara", _Tara, value);
				this._Tara = value;
				OnPropertyChanged("Tara");
			}
		}

		/// <summary>
		/// UfEmplacamento, CidadeEmplacamento and PaisEmplacamento are three separate optional
		/// varchar columns with no cross-check among them in this class.
		/// </summary>
		[AtributoCampo(NomeCampo = "ufemplacamento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfEmplacamento
		{
			get { return _UfEmplacamento; }
			set
			{
				OnPropertyChanging("UfEmplacamento", _UfEmplacamento, value);
				this._UfEmplacamento = value;
				OnPropertyChanged("UfEmplacamento");
			}
		}

		[AtributoCampo(NomeCampo = "tipoveiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TipoVeiculo
		{
			get { return _TipoVeiculo; }
			set
			{
				OnPropertyChanging("TipoVeiculo", _TipoVeiculo, value);
				this._TipoVeiculo = value;
				OnPropertyChanged("TipoVeiculo");
			}
		}

		/// <summary>
		/// Maps to int2 with DbType.Int16 and is held as short?, so a value must fit in -32768 to
		/// 32767, and an int variable needs an explicit cast before assignment.
		/// </summary>
		[AtributoCampo(NomeCampo = "anofabricacao", TipoSql = "int2", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int16)]
		public short? AnoFabricacao
		{
			get { return _AnoFabricacao; }
			set
			{
				OnPropertyChanging("AnoFabricacao", _AnoFabricacao, value);
				this._AnoFabricacao = value;
				OnPropertyChanged("AnoFabricacao");
			}
		}

		/// <summary>
		/// Same int2 and short? mapping as AnoFabricacao; the two are independent and nothing here
		/// compares them.
		/// </summary>
		[AtributoCampo(NomeCampo = "anomodelo", TipoSql = "int2", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int16)]
		public short? AnoModelo
		{
			get { return _AnoModelo; }
			set
			{
				OnPropertyChanging("AnoModelo", _AnoModelo, value);
				this._AnoModelo = value;
				OnPropertyChanged("AnoModelo");
			}
		}

		[AtributoCampo(NomeCampo = "centrocusto", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CentroCusto
		{
			get { return _CentroCusto; }
			set
			{
				OnPropertyChanging("CentroCusto", _CentroCusto, value);
				this._CentroCusto = value;
				OnPropertyChanged("CentroCusto");
			}
		}

		/// <summary>
		/// Chassi and NumeroChassi are two distinct optional varchar columns; setting one leaves
		/// the other unchanged.
		/// </summary>
		[AtributoCampo(NomeCampo = "chassi", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Chassi
		{
			get { return _Chassi; }
			set
			{
				OnPropertyChanging("Chassi", _Chassi, value);
				this._Chassi = value;
				OnPropertyChanged("Chassi");
			}
		}

		[AtributoCampo(NomeCampo = "cidadeemplacamento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeEmplacamento
		{
			get { return _CidadeEmplacamento; }
			set
			{
				OnPropertyChanging("CidadeEmplacamento", _CidadeEmplacamento, value);
				this._CidadeEmplacamento = value;
				OnPropertyChanged("CidadeEmplacamento");
			}
		}

		/// <summary>
		/// Marca and MarcaVeiculo, like Modelo and ModeloVeiculo below, are separate columns with
		/// identical mappings, and each setter writes only its own field.
		/// </summary>
		[AtributoCampo(NomeCampo = "marca", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Marca
		{
			get { return _Marca; }
			set
			{
				OnPropertyChanging("Marca", _Marca, value);
				this._Marca = value;
				OnPropertyChanged("Marca");
			}
		}

		[AtributoCampo(NomeCampo = "marcaveiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string MarcaVeiculo
		{
			get { return _MarcaVeiculo; }
			set
			{
				OnPropertyChanging("MarcaVeiculo", _MarcaVeiculo, value);
				this._MarcaVeiculo = value;
				OnPropertyChanged("MarcaVeiculo");
			}
		}

		[AtributoCampo(NomeCampo = "modelo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Modelo
		{
			get { return _Modelo; }
			set
			{
				OnPropertyChanging("Modelo", _Modelo, value);
				this._Modelo = value;
				OnPropertyChanged("Modelo");
			}
		}

		[AtributoCampo(NomeCampo = "modeloveiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ModeloVeiculo
		{
			get { return _ModeloVeiculo; }
			set
			{
				OnPropertyChanging("ModeloVeiculo", _ModeloVeiculo, value);
				this._ModeloVeiculo = value;
				OnPropertyChanged("ModeloVeiculo");
			}
		}

		[AtributoCampo(NomeCampo = "numerochassi", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroChassi
		{
			get { return _NumeroChassi; }
			set
			{
				OnPropertyChanging("NumeroChassi", _NumeroChassi, value);
				this._NumeroChassi = value;
				OnPropertyChanged("NumeroChassi");
			}
		}

		/// <summary>
		/// Last property; like the other strings it is null on a new instance until assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "paisemplacamento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PaisEmplacamento
		{
			get { return _PaisEmplacamento; }
			set
			{
				OnPropertyChanging("PaisEmplacamento", _PaisEmplacamento, value);
				this._PaisEmplacamento = value;
				OnPropertyChanged("PaisEmplacamento");
			}
		}
	}
}
