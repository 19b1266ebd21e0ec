/*
 * Wraps one required int4 field, funcionario, in a property whose setter reports old and new
 * values to BaseTypes before writing; unset, it reads 0.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Cadastro_Vinculo : BaseTypes
	{
		private int _Funcionario;

		[AtributoCampo(NomeCampo = "funcionario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Funcionario
		{
			get { return _Funcionario; }
			set
			{
				OnPropertyChanging("Funcionario", _Funcionario, value);
				this._Funcionario = value;
				OnPropertyChanged("Funcionario");
			}
		}
	}
}
