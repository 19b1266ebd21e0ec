/*
 * Routes operations on a parcela (identified by grupo, empresa, filial, unidade and sequencia) to
 * the integration class of the administradora that the BLL layer reports for it. Each
 * single-parcela method looks up the administradora on the shared connection, creates a fresh
 * integration object for that grupo and empresa, and forwards the call. Unsupported
 * administradoras throw NotImplementedException, and the method's own catch turns that into an
 * ERRO result. PagarMarcadas and AtualizarSituacaoParacelasEmProcessamento load a list of parcelas
 * and run Pagar or AtualizarSituacao on each, collecting one result per parcela.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF;
using DrateVio.Virtual.Services.PEF.Administradoras;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.BLL.PEF;

namespace DrateVio.Virtual.Services.PEF
{
    public class Parcela
    {
        /// <summary>
        /// Set once by the constructor and shared by every BLL lookup and integration object this
        /// class creates; nothing here opens or closes it.
        /// </summary>
        private PelvivioConnection connection = null;        

        public Parcela(PelvivioConnection pConexao)
        {
            connection = pConexao;
        }

        /// <summary>
        /// Only one administradora case actually changes a parcela's situação. The other named
        /// cases throw with messages saying the operation is not needed there. Every throw ends up
        /// in the catch below as an ERRO result rather than reaching the caller.
        /// </summary>
        public RetornoWSDrateVio AlterarSituacao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia, Int32 pSituacaoParcela)
        {
            // Starts as a default result that a supported case replaces with the integration's
            // returned object, so the catch writes error details into whichever object is current
            // when the failure happens.
            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            try
            {
				Adiministradora administradora = BLL.PEF.Parcela.ObterAdministradoraParcela(connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        GPSPamcary gpsPamcaryEmpresas = new GPSPamcary(connection, pGrupo, pEmpresa);
                        retornoWS = gpsPamcaryEmpresas.AlterarSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoParcela);
                        break;
                    case Adiministradora.DEPOSITO_ONLINE:
                        throw new NotImplementedException("O sistema DbTrans/Rodocred não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");
                    case Adiministradora.Apisul:
                        throw new NotImplementedException("O sistema Apisul não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");
                    case Adiministradora.EFRETE_EFBR :
                        throw new NotImplementedException("O sistema EFrete não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");
                    case Adiministradora.EFRETE_WIZARD:
                        throw new NotImplementedException("O sistema EFrete não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");
                    default:
                        throw new NotImplementedException(String.Format("Método \"AlterarSituacao\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }

            }
            catch (Exception ex)
            {
                // All failures are reported in-band, including lookup errors and the
                // NotImplementedException throws above. The parcela key is copied back, the
                // message passes through RemoveDiacritics, and SituacaoEnvio becomes ERRO, so
                // callers must check SituacaoEnvio instead of catching exceptions.
                retornoWS.GrupoParcela = pGrupo;
                retornoWS.EmpresaParcela = pEmpresa;
                retornoWS.FilialParcela = pFilial;
                retornoWS.UnidadeParcela = pUnidade;
                retornoWS.SequenciaParcela = pSequencia;
                retornoWS.MensagemCompleta = ex.Message.RemoveDiacritics();
                retornoWS.SituacaoEnvio = SituacaoEnvio.ERRO;
            }

            return retornoWS;
        }

        /// <summary>
        /// Each administradora settles the parcela through a different integration method. The
        /// DEPOSITO_ONLINE call receives only filial, unidade and sequencia, with grupo and empresa
        /// reaching it solely through the constructor. One case has no payment operation, and
        /// failures come back as ERRO results just as in AlterarSituacao.
        /// </summary>
        public RetornoWSDrateVio Pagar(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia)
        {
            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            try
            {
				Adiministradora administradora = BLL.PEF.Parcela.ObterAdministradoraParcela(connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        GPSPamcary gpsPamcaryEmpresas = new GPSPamcary(connection, pGrupo, pEmpresa);
                        retornoWS = gpsPamcaryEmpresas.PagarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.DEPOSITO_ONLINE:
                        DbTrans dbTransEmpresas = new DbTrans(connection, pGrupo, pEmpresa);
                        retornoWS = dbTransEmpresas.PagarParcela(pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.Apisul:
                        Apisul apisulEmpresas = new Apisul(connection, pGrupo, pEmpresa);
                        retornoWS = apisulEmpresas.SincronizarPagamento(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.EFRETE_EFBR:
                        // Unlike the default branch, this message says the method is not available
                        // for this administradora rather than that it is not approved.
                        throw new NotImplementedException(String.Format("Método \"Pagar\" não está disponível para a administradora de PEF {0}", administradora.DescriptionOf()));
                    case Adiministradora.EFRETE_WIZARD:
                        TargetNew targetEmpresas = new TargetNew(connection, pGrupo, pEmpresa);
                        retornoWS = targetEmpresas.PagarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.SemPararEmpresas:
                        SemPararEmpresas semPararEmpresas = new SemPararEmpresas(connection, pGrupo, pEmpresa);
                        retornoWS = semPararEmpresas.RegistrarOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
					case Adiministradora.Extratta:
						Services.PEF.Administradoras.Extratta extrattaEmpresas = new Services.PEF.Administradoras.Extratta(connection, pGrupo, pEmpresa);
						retornoWS = extrattaEmpresas.LiquidarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
						break;
					case Adiministradora.Repom:
						Services.PEF.Administradoras.Repom repomEmpresas = new Services.PEF.Administradoras.Repom(connection, pGrupo, pEmpresa);
						retornoWS = repomEmpresas.ShippingPaymen(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
						break;
                    default:
                        throw new NotImplementedException(String.Format("Método \"Pagar\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }

            }
            catch (Exception ex)
            {
                retornoWS.GrupoParcela = pGrupo;
                retornoWS.EmpresaParcela = pEmpresa;
                retornoWS.FilialParcela = pFilial;
                retornoWS.UnidadeParcela = pUnidade;
                retornoWS.SequenciaParcela = pSequencia;
                retornoWS.MensagemCompleta = ex.Message.RemoveDiacritics();
	            retornoWS.SituacaoEnvio = SituacaoEnvio.ERRO;
            }

            return retornoWS;
        }

        /// <summary>
        /// Pays the parcelas returned by CarregaMarcadas for the given user mark, in list order,
        /// with one result per parcela; an empty list yields an empty result list. Pagar reports
        /// lookup and integration failures inside its returned object, so one failing parcela of
        /// that kind does not stop the loop.
        /// </summary>
        public List<RetornoWSDrateVio> PagarMarcadas(Int32 pGrupo, Int32 pEmpresa, Int32 pUsuarioMark)
        {
            List<RetornoWSDrateVio> listaRetornoWSDrateVio = new List<RetornoWSDrateVio>();
            List<ContaAPagar> listaDeParcelas = BLL.PEF.Parcela.CarregaMarcadas(connection, pGrupo, pEmpresa, pUsuarioMark);
            foreach (ContaAPagar parcela in listaDeParcelas)
            {
                try
                {
                    listaRetornoWSDrateVio.Add(Pagar(parcela.Grupo, parcela.Empresa, parcela.Filial, parcela.Unidade, parcela.Sequencia));
                }
                catch (Exception ex)
                {
                    // Anything that still escapes Pagar aborts the whole batch, discards the
                    // results already collected, and is rethrown as a plain Exception carrying
                    // only the message.
                    throw new Exception(ex.Message.RemoveDiacritics());
                }
            }

            return listaRetornoWSDrateVio;
        }

        /// <summary>
        /// Asks the administradora for the parcela's current status, without the contract refresh
        /// that AtualizarSituacao performs afterwards. Three administradora cases are supported;
        /// any other yields an ERRO result.
        /// </summary>
        public RetornoWSDrateVio ConsultarSituacao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia)
        {
            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            try
            {
				Adiministradora administradora = BLL.PEF.Parcela.ObterAdministradoraParcela(connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        GPSPamcary gpsPamcaryEmpresas = new GPSPamcary(connection, pGrupo, pEmpresa);
                        retornoWS = gpsPamcaryEmpresas.ConsultarStatusParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.DEPOSITO_ONLINE:
                        DbTrans dbTransEmpresas = new DbTrans(connection, pGrupo, pEmpresa);
                        retornoWS = dbTransEmpresas.ConsultarStatusParcela(pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.Apisul:
                        Apisul apisulEmpresas = new Apisul(connection, pGrupo, pEmpresa);
                        retornoWS = apisulEmpresas.ConsultarPagamento(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    default:
                        throw new NotImplementedException(String.Format("Método \"ConsultarSituacao\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }

            }
            catch (Exception ex)
            {
                retornoWS.GrupoParcela = pGrupo;
                retornoWS.EmpresaParcela = pEmpresa;
                retornoWS.FilialParcela = pFilial;
                retornoWS.UnidadeParcela = pUnidade;
                retornoWS.SequenciaParcela = pSequencia;
                retornoWS.MensagemCompleta = ex.Message.RemoveDiacritics();
                retornoWS.SituacaoEnvio = SituacaoEnvio.ERRO;
            }

            return retornoWS;
        }

        /// <summary>
        /// Synchronises the parcela with its administradora and then refreshes the related
        /// ContratoFrete. The refresh runs only when the integration call returns normally. It runs
        /// even when the returned object itself reports an error, because that object is not
        /// inspected.
        /// </summary>
        public RetornoWSDrateVio AtualizarSituacao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia)
        {
            RetornoWSDrateVio retornoWS = new RetornoWSDrateVio(true);
            try
            {
				Adiministradora administradora = BLL.PEF.Parcela.ObterAdministradoraParcela(connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        GPSPamcary gpsPamcaryEmpresas = new GPSPamcary(connection, pGrupo, pEmpresa);
                        retornoWS = gpsPamcaryEmpresas.AtualizarSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.DEPOSITO_ONLINE:
                        DbTrans dbTransEmpresas = new DbTrans(connection, pGrupo, pEmpresa);
                        retornoWS = dbTransEmpresas.SincronizarSituacaoParcela(pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.Apisul:
                        Apisul apisul = new Apisul(connection, pGrupo, pEmpresa);
                        retornoWS = apisul.SincronizarSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.EFRETE_EFBR:
                        EFrete efrete = new EFrete(connection, pGrupo, pEmpresa);
                        retornoWS = efrete.ObterTransacoes(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                        break;
                    case Adiministradora.EFRETE_WIZARD:
                        // Unlike the other cases, this integration object receives the sequencia
                        // in its constructor, and its call takes no arguments.
                        Administradoras.Target.Target target = new Administradoras.Target.Target(connection, pGrupo, pEmpresa, pSequencia);
                        retornoWS = target.BuscarOperacaoTransporte();
                        break;
                   
                    default:
                        throw new NotImplementedException(String.Format("Método \"AtualizarSituacao\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }

                // Maps the five-part parcela key to a single long sequence; that value, with grupo
                // and empresa, is what ContratoFrete.Atualizar receives.
                long sequencia = BLL.ContaAPagar.ObterSequenciaPEF(connection,pGrupo,pEmpresa,pFilial,pUnidade,pSequencia);
                new ContratoFrete(connection).Atualizar(pGrupo,pEmpresa,sequencia);

            }
            catch (Exception ex)
            {
                // If ObterSequenciaPEF or Atualizar throws after a successful integration call,
                // these fields are written onto the object that call returned, so its status is
                // overwritten with ERRO.
                retornoWS.GrupoParcela = pGrupo;
                retornoWS.EmpresaParcela = pEmpresa;
                retornoWS.FilialParcela = pFilial;
                retornoWS.UnidadeParcela = pUnidade;
                retornoWS.SequenciaParcela = pSequencia;
                retornoWS.MensagemCompleta = ex.Message.RemoveDiacritics();
                retornoWS.SituacaoEnvio = SituacaoEnvio.ERRO;
            }

            return retornoWS;
        }

        /// <summary>
        /// Runs AtualizarSituacao on each parcela id that CarregaParcelasEmProcessamento returns
        /// for this filial and unidade. Each parcela is synchronised and has its contract refreshed
        /// in load order, giving one result per id.
        /// </summary>
        public List<RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade)
        {
            List<RetornoWSDrateVio> listaRetornoWSDrateVio = new List<RetornoWSDrateVio>();
            List<long> parcelas = BLL.PEF.Parcela.CarregaParcelasEmProcessamento(connection, pGrupo, pEmpresa, pFilial, pUnidade);
            foreach (long item in parcelas)
            {
                // The loaded ids are long but AtualizarSituacao takes Int32, so each id is
                // narrowed explicitly; this relies on the ids fitting in Int32.
                Int32 parcelaItem = (Int32)item;
                try
                {
                    listaRetornoWSDrateVio.Add(AtualizarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, parcelaItem));
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message.RemoveDiacritics());
                }
            }

            return listaRetornoWSDrateVio;
        }
    }
}
