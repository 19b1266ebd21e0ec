using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The storers and customers in the Infor integration database (table chpstorer), keyed by storer and warehouse.</summary>
    public class CHPSTORER : BaseBLL
    {
        #region Construtores
        public CHPSTORER(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public void Insert(Types.InforExchange.CHPSTORER pStorer)
        {
            this.Inserir("chpstorer", pStorer);
        }

        public void Update(Types.InforExchange.CHPSTORER pStorer)
        {
            this.Atualizar("chpstorer", pStorer, "ststorer", "stwhseid");
        }

        /// <summary>Marks the storer deleted (flag "3").</summary>
        public void UpdateFlagExclusao(string pStorer, string pWhseID)
        {
            this.Executar("update chpstorer set stflag = '3' where ststorer = @storer and stwhseid = @whseid", Parametro("storer", pStorer), Parametro("whseid", pWhseID));
        }
        #endregion
    }
}
