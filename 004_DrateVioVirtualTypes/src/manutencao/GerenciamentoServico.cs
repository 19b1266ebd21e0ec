/*
 * Describes a service as a BaseTypes entity with a code, a name and a description. Each setter
 * reports the old value to OnPropertyChanging before storing the new one, then calls
 * OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.manutencao
{
	[Serializable()]
	public class GerenciamentoServico : BaseTypes
	{
		private int _CodigoServico;
		private string _Descricao;
		private string _Nome;

		/// <summary>
		/// CodigoServico is the only required column in this class, and none of the three columns
		/// is marked PrimaryKey; Nome and Descricao may stay null.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoservico", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CodigoServico
		{
			get { return _CodigoServico; }
			set
			{
				OnPropertyChanging("CodigoServico", _CodigoServico, value);
				this._CodigoServico = value;
				OnPropertyChanged("CodigoServico");
			}
		}

		[AtributoCampo(NomeCampo = "descricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Descricao
		{
			get { return _Descricao; }
			set
			{
				OnPropertyChanging("Descricao", _Descricao, value);
				this._Descricao = value;
				OnPropertyChanged("Descricao");
			}
		}

		[AtributoCampo(NomeCampo = "nome", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Nome
		{
			get { return _Nome; }
			set
			{
				OnPropertyChanging("Nome", _Nome, value);
				this._Nome = value;
				OnPropertyChanged("Nome");
			}
		}
	}
}
