using System;
using System.Collections.Generic;
using System.Reflection;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The records that wait to go to the Infor integration database (table integracaoinfor):
    /// one row a record, its kind (TipoIntegracaoInfor), its situation (SituacaoIntegracao) and
    /// its fields as an hstore whose keys are the names of the record's properties in lower case.
    /// </summary>
    public class IntegracaoInfor : BaseBLL
    {
        #region Construtores
        public IntegracaoInfor(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Sets the situation of the record pIdIntegracao.</summary>
        public void ConfirmarIntegracaoRegistro(long pIdIntegracao, short pSituacao)
        {
            this.Executar("update integracaoinfor set situacao = @situacao, dtintegracao = localtimestamp where id = @id",
                Parametro("situacao", pSituacao), Parametro("id", pIdIntegracao));
        }

        public static void ConfirmarIntegracaoRegistro(PelvivioConnection pConexao, long pIdIntegracao, short pSituacao)
        {
            new IntegracaoInfor(pConexao).ConfirmarIntegracaoRegistro(pIdIntegracao, pSituacao);
        }

        /// <summary>
        /// The pending records of kind pTipo of the company (and, when given, of the branch and unit
        /// moved from pDtInicio to pDtFinal, whole days), oldest first, at most pLimite (all when 0
        /// or less), each as a T filled from its fields with IdIntegracao its id.
        /// </summary>
        internal static List<T> Pendentes<T>(PelvivioConnection pConexao, TipoIntegracaoInfor pTipo, int pGrupo, int pEmpresa, int? pFilial, int? pUnidade,
                                             DateTime? pDtInicio, DateTime? pDtFinal, int pLimite) where T : new()
        {
            var lParametros = new List<NpgsqlParameter> { Parametro("tipo", (int)pTipo), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa),
                Parametro("situacao", (short)SituacaoIntegracao.Pendente), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("inicio", pDtInicio.HasValue ? (object)pDtInicio.Value.Date : null), Parametro("fim", pDtFinal.HasValue ? (object)pDtFinal.Value.Date.AddDays(1) : null),
                Parametro("limite", pLimite > 0 ? (object)pLimite : null) };
            lParametros[4].NpgsqlDbType = lParametros[5].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer;
            lParametros[6].NpgsqlDbType = lParametros[7].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp;
            lParametros[8].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer;
            string lSql = "select id, dados from integracaoinfor where tipointegracao = @tipo and grupo = @grupo and empresa = @empresa and situacao = @situacao " +
                          "and (@filial is null or filial = @filial) and (@unidade is null or unidade = @unidade) " +
                          "and (@inicio is null or dtmovimento >= @inicio) and (@fim is null or dtmovimento < @fim) order by id limit @limite";
            return pConexao.Executar(lSql, lParametros, c =>
            {
                var lLista = new List<T>();
                using (NpgsqlDataReader lLeitor = c.ExecuteReader())
                {
                    while (lLeitor.Read())
                    {
                        T lRegistro = Preencher<T>((IDictionary<string, string>)lLeitor.GetValue(1));
                        typeof(T).GetProperty("IdIntegracao").SetValue(lRegistro, lLeitor.GetInt64(0), null);
                        lLista.Add(lRegistro);
                    }
                }
                return lLista;
            });
        }

        /// <summary>A T whose text properties take the values of the keys that name them in lower case.</summary>
        internal static T Preencher<T>(IDictionary<string, string> pDados) where T : new()
        {
            T lRegistro = new T();
            foreach (PropertyInfo lPropriedade in typeof(T).GetProperties())
            {
                string lValor;
                if (lPropriedade.PropertyType == typeof(string) && pDados.TryGetValue(lPropriedade.Name.ToLowerInvariant(), out lValor))
                    lPropriedade.SetValue(lRegistro, lValor, null);
            }
            return lRegistro;
        }

        /// <summary>The rows of pSql (one hstore column) as key/value collections.</summary>
        internal static List<HStoreItemCollection> ConsultarHStore(PelvivioConnection pConexao, string pSql, params NpgsqlParameter[] pParametros)
        {
            return pConexao.Executar(pSql, pParametros, c =>
            {
                var lLista = new List<HStoreItemCollection>();
                using (NpgsqlDataReader lLeitor = c.ExecuteReader())
                {
                    while (lLeitor.Read())
                    {
                        var lItens = new HStoreItemCollection();
                        foreach (KeyValuePair<string, string> lPar in (IDictionary<string, string>)lLeitor.GetValue(0))
                            lItens.Add(new HStoreItem { Key = lPar.Key, Value = lPar.Value });
                        lLista.Add(lItens);
                    }
                }
                return lLista;
            });
        }
        #endregion
    }
}
