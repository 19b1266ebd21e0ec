/*
 * Builds the platform settings object from two lookups on the same connection. The first reads the
 * risk-manager configuration selected with the fixed keys 1, 1 and 12. The second reads the web
 * service URLs for that configuration's idGerenciadoraRisco, so it must run after the first. If
 * either lookup comes back with id 0, the method stops with a NullReferenceException. Any returned
 * object has therefore been filled from both lookups.
 */
namespace DrateVio.Virtual.DAL.SolriRa
{
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.OpenAccess;
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.Common;
    using Npgsql;

    using DrateVio.Virtual.DAL;
    using DrateVio.Virtual.DAL.Util;
    using DrateVio.Virtual.DAL.ComandoSql;
    using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
    using solrira = DrateVio.Virtual.Types.SolriRa;
    using util = DrateVio.Virtual.Util;

    /// <summary>
    /// Fábrica de acesso a dados da classe Plataforma
    /// </summary>
    public class Plataforma : BaseSQLFactory
    {
        public Plataforma(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }

        public solrira.Plataforma.Configuracao ObterConfiguracao()
        {
            var configuracao = new Types.SolriRa.Configuracao();

            var retorno = new solrira.Plataforma.Configuracao();
            // Both DAL objects sit in using blocks, so they are disposed even when a not-found
            // exception is thrown.
            using (DAL.GerenciadoraRisco_Configuracao gerenciadoraConfiguracao = new DAL.GerenciadoraRisco_Configuracao(PelvivioConection))
            {
                Types.GerenciadoraRisco_Configuracao config = gerenciadoraConfiguracao.Select(1, 1, 12);
                // A row with id 0 counts as not found, and the message names
                // config.idGerenciadoraRisco.
                if (config.id == 0)
                    throw new NullReferenceException(String.Format("Configurações da Gerenciamento de risco {0} não foram encontradas.", config.idGerenciadoraRisco.ToString()));

                // UtilizarPlataforma is true on every path that returns.
                retorno.UtilizarPlataforma = true;
                retorno.Usuario = config.UsuarioGerenciadoraRisco;
                retorno.Senha = config.SenhaGerenciadoraRisco;
                retorno.Token = config.TokenPlataforma;
                retorno.DataValidadeToken = config.ValidadeTokenPlataforma;
                retorno.IdGerenciadoraConfiguracao = config.id;

                using (DAL.GerenciadoraRisco_URLWebService URLWebService = new DAL.GerenciadoraRisco_URLWebService(PelvivioConection))
                {
                    Types.GerenciadoraRisco_URLWebService url = URLWebService.SelectByGerenciadoraRisco(config.idGerenciadoraRisco);
                    if (url.id == 0)
                        throw new NullReferenceException(String.Format("URL WebService da Gerenciamento de risco {0} não foram encontradas.", config.idGerenciadoraRisco.ToString()));
                    else
                    {
                        retorno.UrlHomologacao = url.URLHomologacao;
                        retorno.UrlProducao = url.URLProducao;
                    }
                }
            }

            return retorno;
        }
    }
}
