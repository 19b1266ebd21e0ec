/*
 * Drives the import of auxiliary lookup tables (countries, models, brands, vehicle types, colours,
 * body types, cities, tracking companies, states, routes, products, branches, security profiles
 * and more) from the risk manager set up for a group and company. Each public method does the same
 * three things. It reads the configuration record through a new DAL.SolriRa.SolriRa object built
 * on the caller's connection. It branches on config.GerenciadoraRisco to a provider class built on
 * that same connection. It returns that provider's RetornoWSDrateVio. The class has no fields, so
 * calls share no state. The OpenTech branches call Login on the provider instance before the
 * import method.
 */
#region usings

using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.DAL.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;

#endregion

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Each public method follows the same shape. It loads the provider configuration for the
    /// group, company and risk-manager id, hands the import to the class for that provider, and
    /// turns any exception into an error reply. Callers therefore never see an exception from these
    /// methods. They must check SituacaoEnvio on the returned RetornoWSDrateVio instead.
    /// </summary>
    public class TabelasAuxiliares
    {
        #region métodos

        #region public

        #region ImportarPaises

        /// <summary>
        /// Countries are handled for OpenTech only. With any other provider in the configuration,
        /// the method returns the Falha reply built at the end. The group, company and risk-manager
        /// ids all feed the configuration lookup, but only pIdGerenciadora is passed on to the
        /// OpenTech import.
        /// </summary>
        public RetornoWSDrateVio ImportarPaises(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            // The try starts before the configuration lookup. An exception from the DAL, from
            // Login or from the import therefore becomes a Falha reply. If the lookup returns
            // null, reading GerenciadoraRisco throws a NullReferenceException, which lands in the
            // same catch.
            try
            {
                // A new DAL object is created on every call, so no configuration is cached between
                // calls. The record it returns drives both the branch choice and the arguments of
                // the provider call.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);

                // The provider is chosen from config.GerenciadoraRisco alone. pIdGerenciadora only
                // selects which configuration is read; it is never compared here.
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    // The provider object is built on the same connection the caller passed, so
                    // the configuration lookup and the provider work use one connection.
                    var openTech = new OpenTech(pelvivioConnection);

                    // Login runs before the import, on this same instance, and reports through its
                    // returned string. A null or empty string means there is nothing to log.
                    var mensagem = openTech.Login(config);
                    // A non-empty login message is written to the current log as an error, but the
                    // method does not stop. The import below still runs and only its reply reaches
                    // the caller, so a login message is visible only in the log.
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech import receives the configuration and the risk-manager id, not
                    // the group and company. Its RetornoWSDrateVio is returned to the caller as
                    // is.
                    return openTech.ImportarPaises(config, pIdGerenciadora);
                }
                // Fallback for every provider without a branch above. GetXmlEnumValue supplies the
                // provider text placed in the message, so the reply names which provider is not
                // approved for this table.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar paises não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Only ex.Message is kept. The exception type, stack trace and inner exceptions
                // are dropped and nothing is logged here, so this text is the caller's only sign
                // of what failed.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarModelos

        /// <summary>
        /// Vehicle models follow the same path as countries: OpenTech only, login then import, and
        /// a Falha reply for any other provider.
        /// </summary>
        public RetornoWSDrateVio ImportarModelos(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            // Exceptions from the lookup, the login or the import are all caught below and
            // returned as a Falha reply.
            try
            {
                // The configuration is loaded fresh for the given group, company and risk-manager
                // id.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                // Models have a single branch, so Raster, Monisat and AtlasConnect configurations
                // fall through to the reply at the end.
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login result is checked only for logging; it does not decide whether the
                    // import runs.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech model import gets the configuration and pIdGerenciadora.
                    return openTech.ImportarModelos(config, pIdGerenciadora);
                }

                // The message differs from the other methods only in the table name, so a reader
                // of the reply can tell which import was refused.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar modelos não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception text becomes the reply message, with SituacaoEnvio set to Falha.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarMarcas

        /// <summary>
        /// Brands support three providers, checked in the order OpenTech, Raster, AtlasConnect.
        /// Each branch returns, so a configuration takes exactly one of them. Raster is the only
        /// case in this class that makes two provider calls.
        /// </summary>
        public RetornoWSDrateVio ImportarMarcas(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration returned here is passed to whichever provider branch matches.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    // The OpenTech brand import uses the same login-then-import sequence as the
                    // other OpenTech branches.
                    var openTech = new OpenTech(pelvivioConnection);

                    // A login message is only logged; the brand import proceeds either way.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // Returning here skips the Raster and AtlasConnect checks.
                    return openTech.ImportarMarcas(config, pIdGerenciadora);
                }
                // Raster brands come from two table names, MARCAS_VEICULO then MARCAS_CARRETA,
                // both through the generic ImportarTabela. No Login call is made for Raster in any
                // method of this class.
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    // One Raster instance serves both table imports, one after the other.
                    var raster = new Raster(pelvivioConnection);
                    // The reply from this first import is discarded. If this call throws, the
                    // catch takes over and MARCAS_CARRETA is not imported.
                    raster.ImportarTabela(config, pGrupo, pEmpresa, "MARCAS_VEICULO");
                    // Only this second reply is returned, so the SituacaoEnvio and Mensagem the
                    // caller sees come from the MARCAS_CARRETA import alone.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "MARCAS_CARRETA");
                }
                // AtlasConnect methods take the group and company instead of the risk-manager id,
                // and this branch makes no login call.
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // AtlasConnect has its own brand method, so no table name is passed.
                    return atlasConnect.ImportarMarcas(config, pGrupo, pEmpresa);
                }

                // Reached for Monisat and for any provider without a branch above.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar marcas não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // As elsewhere, the exception becomes a Falha reply carrying its message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarTiposVeiculos

        /// <summary>
        /// Vehicle types have branches for all four providers named in this class: OpenTech,
        /// Raster, Monisat and AtlasConnect. Each branch uses that provider's own style. OpenTech
        /// logs in and calls a dedicated method, Raster takes a table name, Monisat takes a list
        /// name, and AtlasConnect calls a dedicated method.
        /// </summary>
        public RetornoWSDrateVio ImportarTiposVeiculos(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The provider stored in this configuration decides which of the four branches
                // runs.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    // A new OpenTech instance is created per call, so the login is repeated on
                    // every import.
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login message only reaches the log; the vehicle-type import still runs.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // Returns the OpenTech reply without checking the other providers.
                    return openTech.ImportarTiposVeiculos(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    // Raster vehicle types use the generic table import, which also takes the
                    // group and company.
                    var raster = new Raster(pelvivioConnection);
                    // TIPOS_VEICULO is the table name handed to Raster for this import.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "TIPOS_VEICULO");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    // Monisat imports go through the generic ImportarLista, selected by a list
                    // name.
                    var monisat = new Monisat(pelvivioConnection);
                    // listarCategoriaVeiculo is the list requested from Monisat for vehicle types.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarCategoriaVeiculo");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    // AtlasConnect vehicle types go through a dedicated method with the group and
                    // company.
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    return atlasConnect.ImportarTiposVeiculos(config, pGrupo, pEmpresa);
                }

                // Only providers outside the four branches reach this reply.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar tipos veículos não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message is returned as a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarCores

        /// <summary>
        /// Colours are handled for OpenTech, Raster and AtlasConnect. Monisat has no branch here
        /// and gets the Falha reply at the end.
        /// </summary>
        public RetornoWSDrateVio ImportarCores(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration loaded for the three ids selects the colour provider.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // OpenTech login comes first; a non-empty message is logged as an error and
                    // the import proceeds.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech colour import takes the configuration and risk-manager id.
                    return openTech.ImportarCores(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    // Raster colours use the generic table import with the CORES table name.
                    var raster = new Raster(pelvivioConnection);
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "CORES");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // AtlasConnect has a dedicated colour method taking the group and company.
                    return atlasConnect.ImportarCores(config, pGrupo, pEmpresa);
                }

                // Any provider other than the three above ends here with a Falha reply naming it.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar cores não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception text is returned as the reply message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarTipoCarroceria

        /// <summary>
        /// Body types have branches for all four providers. Raster reads the TIPOS_CARRETA table
        /// and Monisat the listarCategoriaReboque list through their generic imports; OpenTech and
        /// AtlasConnect use dedicated methods.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoCarroceria(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration lookup here is the same per-call DAL read as in the other
                // methods.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The OpenTech login result only affects the log, not the flow.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech body-type import receives the configuration and
                    // pIdGerenciadora.
                    return openTech.ImportarTipoCarroceria(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // The Raster table name for body types is TIPOS_CARRETA, the same prefix
                    // family as the MARCAS_CARRETA table used for brands.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "TIPOS_CARRETA");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // The Monisat list name for body types is listarCategoriaReboque.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarCategoriaReboque");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // The AtlasConnect body-type method takes the group and company.
                    return atlasConnect.ImportarTipoCarroceria(config, pGrupo, pEmpresa);
                }

                // Fallback for providers without a body-type branch.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar tipo carroceria não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Exceptions surface only as this Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarCidades

        /// <summary>
        /// Cities have branches for OpenTech, Raster (CIDADES table) and Monisat (listarCidade
        /// list). AtlasConnect has no branch and gets the Falha reply.
        /// </summary>
        public RetornoWSDrateVio ImportarCidades(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration read here selects the city provider.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login message is logged, then the city import runs.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech city import gets the configuration and risk-manager id.
                    return openTech.ImportarCidades(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // Raster cities use the generic table import.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "CIDADES");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // Monisat cities use the generic list import.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarCidade");
                }

                // Reached for AtlasConnect and any provider without a branch above.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar cidades não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message goes back in a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarEmpresasRastreamento

        /// <summary>
        /// Tracking companies map to a different source for each provider: an OpenTech dedicated
        /// method, the Raster TECNOLOGIAS table, and the Monisat listarMarcaRastreador list.
        /// AtlasConnect falls through to the Falha reply.
        /// </summary>
        public RetornoWSDrateVio ImportarEmpresasRastreamento(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration chooses which of the three sources is used.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // A login problem is logged but does not prevent the import call.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech reply is returned directly.
                    return openTech.ImportarEmpresasRastreamento(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // On Raster, tracking companies are read from the TECNOLOGIAS table.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "TECNOLOGIAS");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // On Monisat, the tracker-brand list is requested for this import.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarMarcaRastreador");
                }

                // The message is split over two lines only for width; it is built the same way as
                // in the other methods.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem =
                        string.Format("Importar empresas rastreamento não homologado para gerenciadora de risco {0}.",
                            config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception text becomes the reply message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }


        #endregion

        #region ImportarUF

        /// <summary>
        /// States are imported for OpenTech only; every other provider gets the Falha reply.
        /// </summary>
        public RetornoWSDrateVio ImportarUF(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration decides whether the OpenTech branch runs.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // Login, then logging of any message, before the state import.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech state import takes the configuration and risk-manager id.
                    return openTech.ImportarUF(config, pIdGerenciadora);
                }

                // Non-OpenTech configurations end here.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar UF não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Failures at any step return as Falha with the exception message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarRotas

        /// <summary>
        /// Routes have branches for all four providers. Raster uses its dedicated ImportarRota
        /// rather than the generic table import, Monisat uses the listarRotas list, and
        /// AtlasConnect uses its own ImportarRota.
        /// </summary>
        public RetornoWSDrateVio ImportarRotas(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration returned here picks the route branch.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The OpenTech login message is logged and the route import continues.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech route import takes the configuration and pIdGerenciadora.
                    return openTech.ImportarRotas(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // Routes are the one Raster import in this class that does not go through
                    // ImportarTabela.
                    return raster.ImportarRota(config, pGrupo, pEmpresa);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // The Monisat route list is fetched through the generic list import.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarRotas");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // The AtlasConnect route method takes the group and company, like the other
                    // AtlasConnect calls.
                    return atlasConnect.ImportarRota(config, pGrupo, pEmpresa);
                }

                // Reached only for providers outside the four branches.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar rotas não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception becomes a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarProdutos

        /// <summary>
        /// Products have branches for all four providers: OpenTech, the Raster PRODUTOS table, the
        /// Monisat listarProdutos list, and a dedicated AtlasConnect method.
        /// </summary>
        public RetornoWSDrateVio ImportarProdutos(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration determines which product source is used.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login result is only logged; the product import still runs.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech product import gets the configuration and risk-manager id.
                    return openTech.ImportarProdutos(config, pIdGerenciadora);
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // Raster products use the generic table import.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "PRODUTOS");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // Monisat products use the generic list import.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarProdutos");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // The AtlasConnect product method takes the group and company.
                    return atlasConnect.ImportarProdutos(config, pGrupo, pEmpresa);
                }

                // Fallback for providers without a product branch.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar produtos não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message is returned as a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarOrgaoEmissorRG

        /// <summary>
        /// ID-card issuing bodies are imported for OpenTech only.
        /// </summary>
        public RetornoWSDrateVio ImportarOrgaoEmissorRG(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration decides whether the OpenTech branch applies.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login message is logged as an error, then the import proceeds.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech issuing-body import takes the configuration and
                    // pIdGerenciadora.
                    return openTech.ImportarOrgaoEmissorRG(config, pIdGerenciadora);
                }

                // Any non-OpenTech provider gets this Falha reply.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem =
                        string.Format("Importar orgão emissor RG não homologado para gerenciadora de risco {0}.",
                            config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Exceptions surface as a Falha reply with their message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarEstadoCivil

        /// <summary>
        /// Marital status is imported for OpenTech only.
        /// </summary>
        public RetornoWSDrateVio ImportarEstadoCivil(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration read here gates the single OpenTech branch.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // Login runs first; its message only goes to the log.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech marital-status import gets the configuration and risk-manager
                    // id.
                    return openTech.ImportarEstadoCivil(config, pIdGerenciadora);
                }

                // Other providers receive a Falha reply naming them.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem =
                        string.Format("Importar estado civil não homologado para gerenciadora de risco {0}.",
                            config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message becomes the reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarTipoSituacaoResidencia

        /// <summary>
        /// Residence-situation types are imported for OpenTech only.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoSituacaoResidencia(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration decides between the OpenTech import and the Falha reply.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login message is logged and does not stop the import.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech import takes the configuration and pIdGerenciadora.
                    return openTech.ImportarTipoSituacaoResidencia(config, pIdGerenciadora);
                }

                // Reached for every provider except OpenTech.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem =
                        string.Format("Importar tipo situação residencia não homologado para gerenciadora de risco {0}.",
                            config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Exceptions end as a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarTipoRelacionamento

        /// <summary>
        /// Relationship types are imported for OpenTech only.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoRelacionamento(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration gates the OpenTech branch.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
                {
                    var openTech = new OpenTech(pelvivioConnection);

                    // The login result is logged; the import still runs.
                    var mensagem = openTech.Login(config);
                    if (!string.IsNullOrEmpty(mensagem))
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);

                    // The OpenTech relationship import gets the configuration and risk-manager id.
                    return openTech.ImportarTipoRelacionamento(config, pIdGerenciadora);
                }

                // Non-OpenTech providers end here.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem =
                        string.Format("Importar tipo relacionamento não homologado para gerenciadora de risco {0}.",
                            config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message is returned as Falha.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarFiliais

        /// <summary>
        /// Branches are imported for Raster only, from the FILIAIS table. This method makes no
        /// login call.
        /// </summary>
        public RetornoWSDrateVio ImportarFiliais(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration decides whether the Raster branch applies.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // The Raster table import receives the group and company along with the table
                    // name.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "FILIAIS");
                }

                // Every provider other than Raster gets this Falha reply.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar filiais não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Exceptions become a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarPerfilSeguranca

        /// <summary>
        /// Security profiles are handled for Raster (PERFIL_SEGURANCA table), Monisat (listarPerfil
        /// list) and AtlasConnect. OpenTech has no branch here.
        /// </summary>
        public RetornoWSDrateVio ImportarPerfilSeguranca(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration selects one of the three profile sources.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // Raster profiles come from the generic table import.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "PERFIL_SEGURANCA");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // Monisat profiles come from the generic list import.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarPerfil");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // For AtlasConnect this import calls ImportarPGR, which has a different name
                    // from the security-profile table it serves.
                    return atlasConnect.ImportarPGR(config, pGrupo, pEmpresa);
                }

                // Reached for OpenTech and any other provider without a branch.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar perfil seguranção não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception text goes back as the message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarEmpresasRastreamentoModelo

        /// <summary>
        /// Tracker models are handled for Raster (MODELOS_TECNOLOGIA table) and Monisat. Monisat
        /// uses a dedicated ImportarListaModeloRastreador rather than the generic ImportarLista.
        /// </summary>
        public RetornoWSDrateVio ImportarEmpresasRastreamentoModelo(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration picks between the Raster and Monisat branches.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.Raster)
                {
                    var raster = new Raster(pelvivioConnection);
                    // Raster tracker models use the generic table import.
                    return raster.ImportarTabela(config, pGrupo, pEmpresa, "MODELOS_TECNOLOGIA");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // The Monisat model import still takes a list name, listarModeloRastreador,
                    // alongside the group and company.
                    return monisat.ImportarListaModeloRastreador(config, pGrupo, pEmpresa, "listarModeloRastreador");
                }

                // Reached for OpenTech, AtlasConnect and any other unlisted provider.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format(
                        "Importar empresas rastreamento modelo não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Exceptions become a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarTipoOperacao

        /// <summary>
        /// Operation types are handled for Monisat (listarOperacao list) and AtlasConnect (a
        /// dedicated ImportarOperacao).
        /// </summary>
        public RetornoWSDrateVio ImportarTipoOperacao(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration selects the operation-type source.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // Monisat operations use the generic list import.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarOperacao");
                }
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // The AtlasConnect operation import takes the group and company.
                    return atlasConnect.ImportarOperacao(config, pGrupo, pEmpresa);
                }

                // Reached for OpenTech, Raster and any other provider without a branch.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar tipo operação não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message returns as Falha.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion

        #region ImportarApolice

        /// <summary>
        /// Insurance policies are imported for Monisat only, through the listarApolices list.
        /// </summary>
        public RetornoWSDrateVio ImportarApolice(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration gates the single Monisat branch.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.Monisat)
                {
                    var monisat = new Monisat(pelvivioConnection);
                    // Monisat policies use the generic list import with the group and company.
                    return monisat.ImportarLista(config, pGrupo, pEmpresa, "listarApolices");
                }

                // Every non-Monisat provider gets this Falha reply.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar apolice não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // Exceptions become a Falha reply.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion
        
        #region ImportarTipoEndereco

        /// <summary>
        /// Address types are imported for AtlasConnect only.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoEndereco(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration decides whether the AtlasConnect branch runs.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // The AtlasConnect address-type import takes the configuration, group and
                    // company.
                    return atlasConnect.ImportarTipoEndereco(config, pGrupo, pEmpresa);
                }

                // All other providers end with a Falha reply naming them.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar tipo endereço não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // The exception message is returned as Falha.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion  

        #region ImportarMoeda

        /// <summary>
        /// Currencies are imported for AtlasConnect only.
        /// </summary>
        public RetornoWSDrateVio ImportarMoeda(PelvivioConnection pelvivioConnection, int pGrupo, int pEmpresa,
            int pIdGerenciadora)
        {
            try
            {
                // The configuration gates the single AtlasConnect branch.
                var config =
                    new DAL.SolriRa.SolriRa(pelvivioConnection).ObterConfiguracaoByGerenciadora(pGrupo, pEmpresa,
                        pIdGerenciadora);
                if (config.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
                {
                    var atlasConnect = new AtlasConnect(pelvivioConnection);
                    // The AtlasConnect currency import takes the configuration, group and company.
                    return atlasConnect.ImportarMoeda(config, pGrupo, pEmpresa);
                }

                // Non-AtlasConnect providers receive this Falha reply.
                return new RetornoWSDrateVio()
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = string.Format("Importar moeda não homologado para gerenciadora de risco {0}.",
                        config.GerenciadoraRisco.GetXmlEnumValue())
                };
            }
            catch (Exception ex)
            {
                // As in every method, the exception ends as a Falha reply with its message.
                return new RetornoWSDrateVio
                {
                    SituacaoEnvio = SituacaoEnvio.Falha,
                    Mensagem = ex.Message
                };
            }
        }

        #endregion    

        #endregion

        #endregion
    }
}
