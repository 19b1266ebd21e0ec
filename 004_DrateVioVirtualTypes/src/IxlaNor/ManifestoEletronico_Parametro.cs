/*
 * Holds manifesto eletronico settings: the form name and autorformulario, plus four int4 codes for
 * contingenciadocumentoeletronico, modalidadecontingencia, diferenciadornumeropadrao and
 * emitirdocumentoeletronico. Each value sits in a private field and is mapped to its column
 * through AtributoCampo. Its setter calls OnPropertyChanging with the old and new value before the
 * store and OnPropertyChanged after it.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable()]
	public class ManifestoEletronico_Parametro : BaseTypes
	{
		private string _NomeFormulario;
		private int? _autorFormulario;
		/// <summary>
		/// The only non-nullable setting here: a plain int marked Obrigatorio. A new object holds 0
		/// here until it is set, while the other int codes start null.
		/// </summary>
		private int _ContingenciaDocumentoEletronico;
		private int? _ModalidadeContingencia;
		private int? _DiferenciadorNumeroPadrao;
		/// <summary>
		/// Stored as a nullable int4, not a bool, and this class puts no limit on its values.
		/// </summary>
		private int? _EmitirDocumentoEletronico;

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

		[AtributoCampo(NomeCampo = "autorformulario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? autorFormulario
		{
			get { return _autorFormulario; }
			set
			{
				OnPropertyChanging("autorFormulario", _autorFormulario, value);
				this._autorFormulario = value;
				OnPropertyChanged("autorFormulario");
			}
		}
		[AtributoCampo(NomeCampo = "contingenciadocumentoeletronico", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int ContingenciaDocumentoEletronico
		{
			get { return _ContingenciaDocumentoEletronico; }
			set
			{
				// OnPropertyChanging gets the old and new values before the store, so a handler
				// sees the value being replaced still in the field. The same order holds in every
				// setter here.
				OnPropertyChanging("ContingenciaDocumentoEletronico", _ContingenciaDocumentoEletronico, value);
				this._ContingenciaDocumentoEletronico = value;
				OnPropertyChanged("ContingenciaDocumentoEletronico");
			}
		}

		/// <summary>
		/// Nullable. Nothing in this class ties its value to ContingenciaDocumentoEletronico,
		/// because each setter stands alone.
		/// </summary>
		[AtributoCampo(NomeCampo = "modalidadecontingencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? ModalidadeContingencia
		{
			get { return _ModalidadeContingencia; }
			set
			{
				OnPropertyChanging("ModalidadeContingencia", _ModalidadeContingencia, value);
				this._ModalidadeContingencia = value;
				OnPropertyChanged("ModalidadeContingencia");
			}
		}

		/// <summary>
		/// A nullable int4 with no default declared (ValorPadrao = null), so it starts null.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadornumeropadrao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? DiferenciadorNumeroPadrao
		{
			get { return _DiferenciadorNumeroPadrao; }
			set
			{
				OnPropertyChanging("DiferenciadorNumeroPadrao", _DiferenciadorNumeroPadrao, value);
				this._DiferenciadorNumeroPadrao = value;
				OnPropertyChanged("DiferenciadorNumeroPadrao");
			}
		}

		[AtributoCampo(NomeCampo = "emitirdocumentoeletronico", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? EmitirDocumentoEletronico
		{
			get { return _EmitirDocumentoEletronico; }
			set
			{
				OnPropertyChanging("EmitirDocumentoEletronico", _EmitirDocumentoEletronico, value);
				this._EmitirDocumentoEletronico = value;
				OnPropertyChanged("EmitirDocumentoEletronico");
			}
		}
	}
}
