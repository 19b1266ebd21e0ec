/*
 * Carries the outcome of a call as two columns: erro, which is required, and mensagem, which is
 * optional.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia
{
	[Serializable()]
	public class FncDocumentoEletronicoContingenciaFilialEntrar : BaseTypes
	{
		/// <summary>
		/// Erro is a non-nullable bool, so a new instance reads false until it is set. Mensagem
		/// stays null when the mensagem column has no value.
		/// </summary>
		private bool _Erro;
		private string _Mensagem;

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
	}
}
