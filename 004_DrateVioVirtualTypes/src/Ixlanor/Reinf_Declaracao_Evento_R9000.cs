/*
 * Holds three optional text columns. Each is mapped by AtributoCampo and set through the same
 * notify, assign, notify steps as the other event types.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R9000 : BaseTypes
	{
		/// <summary>
		/// None is required; all three start as null, and nothing here checks their format, so
		/// perapur is stored as varchar with no check.
		/// </summary>
		private string _nrRecevt;
		private string _TpEvento;
		private string _perapur;

		[AtributoCampo(NomeCampo = "nrrecevt", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrRecevt
		{
			get { return _nrRecevt; }
			set
			{
				// The old value is passed before the field changes.
				OnPropertyChanging("nrRecevt", _nrRecevt, value);
				this._nrRecevt = value;
				OnPropertyChanged("nrRecevt");
			}
		}

		[AtributoCampo(NomeCampo = "tpevento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TpEvento
		{
			get { return _TpEvento; }
			set
			{
				OnPropertyChanging("TpEvento", _TpEvento, value);
				this._TpEvento = value;
				OnPropertyChanged("TpEvento");
			}
		}

		[AtributoCampo(NomeCampo = "perapur", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string perapur
		{
			get { return _perapur; }
			set
			{
				OnPropertyChanging("perapur", _perapur, value);
				this._perapur = value;
				OnPropertyChanged("perapur");
			}
		}
	}
}
