/*
 * Holds five contact and identification strings as a BaseTypes entity. Each property carries an
 * AtributoCampo giving its column name, a varchar type with size 0, and Obrigatorio = false. Every
 * setter calls OnPropertyChanging with the property name, the old value and the new value, then
 * stores the value, then calls OnPropertyChanged. Handlers of the first call therefore still see
 * the old value in the field.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Aboutvalsalio : BaseTypes
	{
		/// <summary>
		/// Backing fields start null until a setter runs.
		/// </summary>
		private string _CnpjsoftwarehouSereiNF;
		private string _EmailContatoshreiNF;
		private string _NomeContatoshreiNF;
		private string _RazaoSocialshreiNF;
		private string _TelefoneContatoshreiNF;

		/// <summary>
		/// NomeCampo is the property name in lower case. Renaming the property means changing this
		/// and the name strings in the setter together.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjsoftwarehousereinf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjsoftwarehouSereiNF
		{
			get { return _CnpjsoftwarehouSereiNF; }
			set
			{
				// The old value is read from the field here, before the assignment; reversing
				// these two lines would pass the new value twice.
				OnPropertyChanging("CnpjsoftwarehouSereiNF", _CnpjsoftwarehouSereiNF, value);
				this._CnpjsoftwarehouSereiNF = value;
				OnPropertyChanged("CnpjsoftwarehouSereiNF");
			}
		}

		[AtributoCampo(NomeCampo = "emailcontatoshreinf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string EmailContatoshreiNF
		{
			get { return _EmailContatoshreiNF; }
			set
			{
				// Same three steps as above; the string must match the property name exactly.
				OnPropertyChanging("EmailContatoshreiNF", _EmailContatoshreiNF, value);
				this._EmailContatoshreiNF = value;
				OnPropertyChanged("EmailContatoshreiNF");
			}
		}

		[AtributoCampo(NomeCampo = "nomecontatoshreinf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeContatoshreiNF
		{
			get { return _NomeContatoshreiNF; }
			set
			{
				OnPropertyChanging("NomeContatoshreiNF", _NomeContatoshreiNF, value);
				this._NomeContatoshreiNF = value;
				OnPropertyChanged("NomeContatoshreiNF");
			}
		}

		[AtributoCampo(NomeCampo = "razaosocialshreinf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string RazaoSocialshreiNF
		{
			get { return _RazaoSocialshreiNF; }
			set
			{
				// The name passed to both notifications is the property name, not the column name.
				OnPropertyChanging("RazaoSocialshreiNF", _RazaoSocialshreiNF, value);
				this._RazaoSocialshreiNF = value;
				OnPropertyChanged("RazaoSocialshreiNF");
			}
		}

		[AtributoCampo(NomeCampo = "telefonecontatoshreinf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TelefoneContatoshreiNF
		{
			get { return _TelefoneContatoshreiNF; }
			set
			{
				// Last of the five setters, following the same order: notify with old and new
				// values, store, notify again.
				OnPropertyChanging("TelefoneContatoshreiNF", _TelefoneContatoshreiNF, value);
				this._TelefoneContatoshreiNF = value;
				OnPropertyChanged("TelefoneContatoshreiNF");
			}
		}
	}
}
