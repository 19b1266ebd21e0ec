using System.Collections.Generic;

namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// The positional arguments of a database function call, each a literal of its type;
    /// ToString gives them separated by commas.
    /// </summary>
    public class ArgumentBuilder
    {
        private readonly List<string> argumentos = new List<string>();

        public void Append(string pTipoSql, object pValor)
        {
            this.argumentos.Add(Helper.Format(pTipoSql, pValor));
        }

        public override string ToString()
        {
            return string.Join(", ", this.argumentos);
        }
    }
}
