using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Base of the business classes: the connection they work on and the columns that the next
    /// Select loads (AddColumn). Disposing a business object leaves the connection open, since
    /// the caller shares it with the objects it opens next.
    /// </summary>
    public abstract class BaseBLL : IDisposable
    {
        #region Propriedades
        public PelvivioConnection Conexao { get; protected set; }

        /// <summary>Columns asked for by AddColumn; empty loads every column.</summary>
        protected List<string> Colunas { get; private set; }
        #endregion

        #region Construtores
        /// <summary>Works on the connection set by Generico.SetDefaultConnection.</summary>
        protected BaseBLL() : this(Generico.DefaultConnection)
        {
        }

        protected BaseBLL(PelvivioConnection pConexao)
        {
            this.Conexao = pConexao;
            this.Colunas = new List<string>();
        }
        #endregion

        #region Métodos
        /// <summary>A column enum member names its column (lower case in the database).</summary>
        protected void AdicionarColuna(Enum pColuna)
        {
            string lColuna = pColuna.ToString().ToLower();
            if (!this.Colunas.Contains(lColuna))
                this.Colunas.Add(lColuna);
        }

        /// <summary>The columns for the next Select, then cleared so the next call starts afresh.</summary>
        protected string[] ColunasCarregar()
        {
            string[] lColunas = this.Colunas.ToArray();
            this.Colunas.Clear();
            return lColunas;
        }

        public virtual void Dispose()
        {
            this.Colunas.Clear();
        }
        #endregion
    }
}
