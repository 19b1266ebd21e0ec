/*
 * Holds an erro flag and a mensagem text with BaseTypes change tracking, and each property carries
 * an AtributoCampo column mapping. Each setter reports the old and new value before storing and
 * the property name after, with no equality check.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable()]
	public class RetornoValePedagioProcessarTransmitir : BaseTypes
	{
		private bool _erro;
		private string _mensagem;

		[AtributoCampo(NomeCampo = "erro", TipoSql = "bool", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool erro
		{
			get { return _erro; }
			set
			{
				// Runs before the assignment so the handler still receives the old value alongside
				// the new one.
				OnPropertyChanging("erro", _erro, value);
				this._erro = value;
				OnPropertyChanged("erro");
			}
		}

		[AtributoCampo(NomeCampo = "mensagem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string mensagem
		{
			get { return _mensagem; }
			set
			{
				OnPropertyChanging("mensagem", _mensagem, value);
				this._mensagem = value;
				OnPropertyChanged("mensagem");
			}
		}
	}
}
