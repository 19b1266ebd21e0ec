/*
 * Handles vale-pedágio value, route, RNTRC and toll-tag requests that carry an administradora code
 * chosen by the caller, rather than one looked up from stored data as Parcela does. Every method
 * follows the same shape: it converts the integer code to Adiministradora, creates a fresh
 * integration object for grupo and empresa on the shared connection, and calls the matching
 * method. The single supported administradora is handled; any other code raises
 * NotImplementedException. Any exception becomes a returned result with Erro set and the raw
 * message.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF.Administradoras;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.PEF
{
    public class Pedagio
    {
        /// <summary>
        /// Set once by the constructor and handed to every integration object created here; this
        /// class neither opens nor closes it.
        /// </summary>
        private PelvivioConnection conexao = null;

        public Pedagio(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Only the integration computes the value. Category, trajeto, ida/volta and caminho are
        /// passed through unchanged, with no validation added here.
        /// </summary>
        public RetornoWSRoterizacao BuscarValorValePedagio(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCategoriaVeiculo, Int32 pTrajeto, Int32 pIdaVolta, string pCaminho, Int32 pAdministradora)
        {
            RetornoWSRoterizacao retornoWS = new RetornoWSRoterizacao();
            try
            {
                // Initialised to 0 so the variable is definitely assigned before the try; the
                // cast's result replaces it before any use.
                Adiministradora administradora = 0;
                try
                {
                    administradora = (Adiministradora)pAdministradora;
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
                // Any other code, including one with no named enum member, reaches the else
                // branch, whose NotImplementedException is caught below like any other failure.
                if (administradora == Adiministradora.GPSPamcary)
                {
                    GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                    retornoWS = gpsPamcary.BuscarValorValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pCategoriaVeiculo, pTrajeto, pIdaVolta, pCaminho);
                }
                else
                {
                    throw new NotImplementedException(String.Format("Método \"Buscar Valor Vale Pedagio\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // Errors are returned rather than thrown. Erro is set and MensagemCompleta holds
                // ex.Message unchanged, without the RemoveDiacritics step that Parcela applies, so
                // callers must test Erro.
                retornoWS.Erro = true;
                retornoWS.MensagemCompleta = ex.Message;
            }

            return retornoWS;
        }

        /// <summary>
        /// Uses the same dispatch as BuscarValorValePedagio; only grupo, empresa, filial, unidade
        /// and trajeto reach the integration.
        /// </summary>
        public RetornoWSRoterizacao IncluirRota(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pTrajeto, Int32 pAdministradora)
        {
            RetornoWSRoterizacao retornoWS = new RetornoWSRoterizacao();
            try
            {
                Adiministradora administradora = 0;
                try
                {
                    administradora = (Adiministradora)pAdministradora;
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
                if (administradora == Adiministradora.GPSPamcary)
                {
                    GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                    retornoWS = gpsPamcary.IncluirRota(pGrupo, pEmpresa, pFilial, pUnidade, pTrajeto);
                }
                else
                {
                    throw new NotImplementedException(String.Format("Método \"IncluirRota\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retornoWS.Erro = true;
                retornoWS.MensagemCompleta = ex.Message;
            }

            return retornoWS;
        }

        /// <summary>
        /// The cadastro code is forwarded unchanged. An unsupported administradora code yields Erro
        /// with a message built from DescriptionOf for that code.
        /// </summary>
        public RetornoWSRoterizacao ConsultarRNTRC(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCodigoCadastro, Int32 pAdministradora)
        {
            RetornoWSRoterizacao retornoWS = new RetornoWSRoterizacao();
            try
            {
                Adiministradora administradora = 0;
                try
                {
                    administradora = (Adiministradora)pAdministradora;
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
                if (administradora == Adiministradora.GPSPamcary)
                {
                    GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                    retornoWS = gpsPamcary.ConsultarRNTRC(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro);
                }
                else
                {
                    throw new NotImplementedException(String.Format("Método \"Consultar RNTRC\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retornoWS.Erro = true;
                retornoWS.MensagemCompleta = ex.Message;
            }

            return retornoWS;
        }

        /// <summary>
        /// Returns RetornoWSTag instead of RetornoWSRoterizacao and takes no filial or unidade. The
        /// integration receives only grupo, empresa, tag number, plate and cadastro code.
        /// </summary>
        public RetornoWSTag ConsultarTagPedagio(Int32 pGrupo, Int32 pEmpresa, String pNumeroTag, String pPlaca, String pCodigoCadastro, Int32 pAdministradora)
        {
            RetornoWSTag retornoWS = new RetornoWSTag();
            try
            {
                Adiministradora administradora = 0;
                try
                {
                    administradora = (Adiministradora)pAdministradora;
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
                if (administradora == Adiministradora.GPSPamcary)
                {
                    GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                    retornoWS = gpsPamcary.ConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastro);
                }
                else
                {
                    throw new NotImplementedException(String.Format("Método \"ConsultarTagPedagio\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // The integration call is the last statement in the try, so an exception always
                // leaves retornoWS as the fresh RetornoWSTag created at the top, which then gets
                // Erro and the raw message.
                retornoWS.Erro = true;
                retornoWS.MensagemCompleta = ex.Message;
            }

            return retornoWS;
        }

        /// <summary>
        /// Forwards all eight adhesion values unchanged to the integration. The result follows the
        /// same in-band error convention as ConsultarTagPedagio.
        /// </summary>
        public RetornoWSTag IncluirAdesaoTagPedagio(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCodigoCadastro, String pPlaca, String pCategoriaVeiculo, String pNumeroTAG, Int32 pAdministradora)
        {
            RetornoWSTag retornoWS = new RetornoWSTag();
            try
            {
                Adiministradora administradora = 0;
                try
                {
                    administradora = (Adiministradora)pAdministradora;
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
                if (administradora == Adiministradora.GPSPamcary)
                {
                    GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                    retornoWS = gpsPamcary.IncluirAdesaoTagPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pPlaca, pCategoriaVeiculo, pNumeroTAG);
                }
                else
                {
                    throw new NotImplementedException(String.Format("Método \"IncluirAdesaoTagPedagio\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retornoWS.Erro = true;
                retornoWS.MensagemCompleta = ex.Message;
            }

            return retornoWS;
        }
    }
}
