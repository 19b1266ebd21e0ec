/*
 * Copies reference tables that the Raster web service returns as XML into local risk-management
 * tables, with one handler per kind of table. ProcessarRetornoGetTabela deserializes the reply
 * once into a retTabela and routes it by table name to its handler. ProcessarRetornoGetRotas does
 * the same job for routes, which arrive in their own XML shape. Each handler walks the returned
 * rows and looks each code up by the Raster id. It copies the row's fields onto the record, then
 * either inserts it with a fresh sequence id or updates the stored record. Every path reports back
 * through a RetornoWSDrateVio that carries a status and a message.
 */
using System;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using S = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
        {
        /// <summary>
        /// Raw outcome of one web service call. erro and mensagem describe a failed call, and
        /// xmlRetorno holds the reply body that the methods below deserialize.
        /// </summary>
        public class retornoWSRaster
        {
            /// <summary>
            /// When true, ProcessarRetornoGetRotas reports failure without reading xmlRetorno;
            /// ProcessarRetornoGetTabela goes straight to parsing xmlRetorno.
            /// </summary>
            public bool   erro { get; set; }
            /// <summary>
            /// Appended after a fixed prefix to form the failure message in
            /// ProcessarRetornoGetRotas.
            /// </summary>
            public string mensagem { get; set; }
            public string xmlEnvio { get; set; }
            /// <summary>
            /// XML reply body, deserialized into a retTabela or a retRotas depending on which
            /// method reads it.
            /// </summary>
            public string xmlRetorno { get; set; }
        }

        /// <summary>
        /// Entry point for table replies: it deserializes xmlRetorno, dispatches on pNomeTabela and
        /// returns the chosen handler's result as is. pGrupo and pEmpresa are passed only to the
        /// FILIAIS and PERFIL_SEGURANCA handlers, because those two key and stamp their records by
        /// group and company. If the parse yields null or the name matches none of the eleven
        /// branches, the result object built here is returned without a status or message set by
        /// this method.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabela(Configuracao pConfiguracao, int pGrupo, int pEmpresa, String pNomeTabela, Raster.retornoWSRaster pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                // A parse exception lands in the catch below and becomes a failure result that
                // carries the exception message.
                S.retTabela lRetWS = S.retTabela.Deserialize(pRetornoWS.xmlRetorno);
                // A null parse result skips the dispatch entirely and falls through to the plain
                // result at the end.
                if (lRetWS != null)
                {
                    // Names are compared with exact, case-sensitive string equality, so "filiais"
                    // or a name with extra spaces matches no branch and gets the default result.
                    if (pNomeTabela == "FILIAIS")
                        return ProcessarRetornoGetTabelaFiliais(pConfiguracao, pGrupo, pEmpresa, lRetWS);
                    else if (pNomeTabela == "CIDADES")
                        return ProcessarRetornoGetTabelaCidade(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "TIPOS_VEICULO")
                        return ProcessarRetornoGetTabelaTipoVeiculo(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "TIPOS_CARRETA")
                        return ProcessarRetornoGetTabelaTipoCarreta(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "MARCAS_VEICULO")
                        return ProcessarRetornoGetTabelaMarcaVeiculo(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "MARCAS_CARRETA")
                        return ProcessarRetornoGetTabelaMarcaCarreta(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "CORES")
                        return ProcessarRetornoGetTabelaCores(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "TECNOLOGIAS")
                        return ProcessarRetornoGetTabelaTecnologias(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "MODELOS_TECNOLOGIA")
                        return ProcessarRetornoGetTabelaModelosTecnologia(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "PRODUTOS")
                        return ProcessarRetornoGetTabelaProdutos(pConfiguracao, lRetWS);
                    else if (pNomeTabela == "PERFIL_SEGURANCA")
                        return ProcessarRetornoGetTabelaPerfilSeguranca(pConfiguracao, pGrupo, pEmpresa, lRetWS);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from deserializing or from the dispatch itself arrive here; each
                // handler catches its own exceptions and returns its own failure result.
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            // Reached only after a null parse, an unknown table name or an exception, since every
            // recognized name returns from inside the dispatch.
            return lretorno;
        }

        /// <summary>
        /// Upserts branches (filiais) for one group and company. Each row's Codigo is looked up
        /// together with pGrupo, pEmpresa and the Raster id, so the same code under another company
        /// becomes a separate record.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaFiliais(Configuracao pConfiguracao, int pGrupo, int pEmpresa, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                // An empty Linha list writes nothing and still reports success; a null Linhas or
                // Linha throws, and the catch turns that into a failure.
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    // The result is used without a null check, and an id of zero or less is
                    // treated as not yet stored, so the lookup is expected to return an empty
                    // object for a new code.
                    Types.GerenciadoraRisco_filiais lfilial = new BLL.GerenciadoraRisco_filiais(conexao).SelectByPkGerenciadora(pGrupo, pEmpresa, lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lfilial.Grupo                   = pGrupo;
                    lfilial.Empresa                 = pEmpresa;
                    lfilial.Codigoexterno           = lRetWSLinha.Codigo;
                    lfilial.Descricao               = lRetWSLinha.Descricao;
                    lfilial.idGerenciadoraRisco     = (int)idGerenciadoraRisco.Raster;
                    // New records get an id from GeraSequencia and an inclusion date before
                    // Insert. Existing ones keep their id and dates and are updated with the
                    // refreshed description, group and company.
                    if (lfilial.id <= 0)
                    {
                        // The id is taken from the sequence before Insert, so the record already
                        // carries its final key when it is written.
                        lfilial.id      = new BLL.GerenciadoraRisco_filiais(conexao).GeraSequencia();
                        lfilial.DtInc   = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_filiais(conexao).Insert(lfilial);
                    }
                    else
                        new BLL.GerenciadoraRisco_filiais(conexao).Update(lfilial);
                }

                // Success is set only after every row has been written. An exception part-way
                // through stops the loop, and nothing in this method undoes the rows written
                // before it.
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem      = "Sucesso";
            }
            catch (Exception ex)
            {
                // The exception text becomes the result message, so callers see the underlying
                // error rather than a fixed phrase.
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Upserts cities keyed by Raster's city code alone, with no group or company, copying the
        /// IBGE code, name, country and state from each row.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaCidade(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    // Lookup by city code and Raster id; an id of zero or less on the returned
                    // object selects the insert path below.
                    Types.GerenciadoraRisco_Cidade lcidade = new BLL.GerenciadoraRisco_Cidade(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lcidade.CodigoIBGE          = lRetWSLinha.CodigoIBGE;
                    lcidade.Descricao           = lRetWSLinha.Descricao;
                    lcidade.CodigoCidade        = lRetWSLinha.Codigo;
                    lcidade.Pais                = lRetWSLinha.Pais;
                    lcidade.Uf                  = lRetWSLinha.UF;
                    lcidade.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    // nrDDD is set to null on every pass, for new cities and for stored ones
                    // alike, so any value held earlier in that column is overwritten on reload.
                    lcidade.nrDDD               = null;
                    // Unlike the other tables, no inclusion date is set before Insert; Insert
                    // gives a city not yet stored its id.
                    if (lcidade.id <= 0)
                        new BLL.GerenciadoraRisco_Cidade(conexao).Insert(lcidade);
                    else
                        new BLL.GerenciadoraRisco_Cidade(conexao).Update(lcidade);
                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Upserts vehicle types by Raster code. New records get a sequence id and an inclusion
        /// date; stored ones get an alteration date.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaTipoVeiculo(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_TipoVeiculo ltipoveiculo = new BLL.GerenciadoraRisco_TipoVeiculo(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    ltipoveiculo.CodigoTipoVeiculoGerenciadora = lRetWSLinha.Codigo;
                    ltipoveiculo.Descricao                     = lRetWSLinha.Descricao;
                    ltipoveiculo.idGerenciadoraRisco           = (int)idGerenciadoraRisco.Raster;
                    // Example: a code already stored with id 15 keeps id 15, gets DtAlt set to now
                    // and is updated. An unknown code gets the next GeraSequencia value and DtInc
                    // set to now.
                    if (ltipoveiculo.id <= 0)
                    {
                        ltipoveiculo.id     = new BLL.GerenciadoraRisco_TipoVeiculo(conexao).GeraSequencia();
                        ltipoveiculo.DtInc  = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_TipoVeiculo(conexao).Insert(ltipoveiculo);
                    }
                    else
                    {
                        // DtAlt is refreshed on every reload, even when the code and description
                        // come back unchanged.
                        ltipoveiculo.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_TipoVeiculo(conexao).Update(ltipoveiculo);
                    }
                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Stores the TIPOS_CARRETA rows in the GerenciadoraRisco_Carroceria table, matched by
        /// Raster code, with the same id and date rules as vehicle types.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaTipoCarreta(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_Carroceria ltipocarroceria = new BLL.GerenciadoraRisco_Carroceria(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    ltipocarroceria.CodigoTipocarGerenciadora      = lRetWSLinha.Codigo;
                    ltipocarroceria.Descricao                      = lRetWSLinha.Descricao;
                    ltipocarroceria.idGerenciadoraRisco            = (int)idGerenciadoraRisco.Raster;
                    if (ltipocarroceria.id <= 0)
                    {
                        ltipocarroceria.id = new BLL.GerenciadoraRisco_Carroceria(conexao).GeraSequencia();
                        ltipocarroceria.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Carroceria(conexao).Insert(ltipocarroceria);
                    }
                    else
                    {
                        ltipocarroceria.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Carroceria(conexao).Update(ltipocarroceria);
                    }
                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Upserts colours from the CORES table by Raster code, stamping DtInc on insert and DtAlt
        /// on update.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaCores(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_Cor lCor = new BLL.GerenciadoraRisco_Cor(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lCor.CodigoCorGerenciadora = lRetWSLinha.Codigo;
                    lCor.Descricao = lRetWSLinha.Descricao;
                    lCor.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    if (lCor.id <= 0)
                    {
                        lCor.id = new BLL.GerenciadoraRisco_Cor(conexao).GeraSequencia();
                        lCor.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Cor(conexao).Insert(lCor);
                    }
                    else
                    {
                        lCor.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Cor(conexao).Update(lCor);
                    }
                    
                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Stores TECNOLOGIAS rows as GerenciadoraRisco_EmpresaRastreamento records matched by
        /// Raster code, with the same sequence id and date stamping as the other upserts.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaTecnologias(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_EmpresaRastreamento lEmpresaRastreamento = new BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lEmpresaRastreamento.CodigoEmpresarastGerenciadora = lRetWSLinha.Codigo;
                    lEmpresaRastreamento.Descricao = lRetWSLinha.Descricao;
                    lEmpresaRastreamento.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    if (lEmpresaRastreamento.id <= 0)
                    {
                        lEmpresaRastreamento.id = new BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).GeraSequencia();
                        lEmpresaRastreamento.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).Insert(lEmpresaRastreamento);
                    }
                    else
                    {
                        lEmpresaRastreamento.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).Update(lEmpresaRastreamento);
                    }

                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Stores MODELOS_TECNOLOGIA rows as tracker-model records. Each row also carries
        /// CodTecnologia, which is saved in CodigoexternoRastreadora next to the model's own code.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaModelosTecnologia(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_RastreadoraModeloRastreador lModeloRastreadorGerenciadora = new BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lModeloRastreadorGerenciadora.Codigoexterno = lRetWSLinha.Codigo;
                    lModeloRastreadorGerenciadora.Descricao = lRetWSLinha.Descricao;
                    // The parent's Raster code is stored as given; the matching TECNOLOGIAS record
                    // is not looked up here.
                    lModeloRastreadorGerenciadora.CodigoexternoRastreadora = lRetWSLinha.CodTecnologia;
                    lModeloRastreadorGerenciadora.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    if (lModeloRastreadorGerenciadora.id <= 0)
                    {
                        lModeloRastreadorGerenciadora.id = new BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).GeraSequencia();
                        lModeloRastreadorGerenciadora.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).Insert(lModeloRastreadorGerenciadora);
                    }
                    else
                    {
                        // Updates on this path set no alteration date, so DtAlt keeps whatever
                        // value the lookup returned.
                        new BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).Update(lModeloRastreadorGerenciadora);
                    }

                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Upserts products from PRODUTOS by Raster code, setting DtInc on insert and DtAlt on
        /// update.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaProdutos(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_Produto lProdutoGerenciadora = new BLL.GerenciadoraRisco_Produto(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lProdutoGerenciadora.CodigoProdutoGerenciadora = lRetWSLinha.Codigo;
                    lProdutoGerenciadora.Descricao = lRetWSLinha.Descricao;
                    lProdutoGerenciadora.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    if (lProdutoGerenciadora.id <= 0)
                    {
                        lProdutoGerenciadora.id = new BLL.GerenciadoraRisco_Produto(conexao).GeraSequencia();
                        lProdutoGerenciadora.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Produto(conexao).Insert(lProdutoGerenciadora);
                    }
                    else
                    {
                        lProdutoGerenciadora.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Produto(conexao).Update(lProdutoGerenciadora);
                    }

                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Upserts brands from MARCAS_VEICULO into the brand table it shares with MARCAS_CARRETA.
        /// TipoMarcaVeiculo records which of the two lists a brand has appeared in.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaMarcaVeiculo(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    // Both brand handlers look up by the same code and Raster id, so a brand
                    // present in both lists maps to a single record.
                    Types.GerenciadoraRisco_MarcaVeiculo lMarcaVeiculoGerenciadora = new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lMarcaVeiculoGerenciadora.CodigoMarcaGerenciadora = lRetWSLinha.Codigo;
                    lMarcaVeiculoGerenciadora.Descricao = lRetWSLinha.Descricao;
                    lMarcaVeiculoGerenciadora.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    if (lMarcaVeiculoGerenciadora.id <= 0)
                    {
                        lMarcaVeiculoGerenciadora.id = new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).GeraSequencia();
                        // A brand seen for the first time in this list is marked as Veiculo only.
                        lMarcaVeiculoGerenciadora.TipoMarcaVeiculo = (int)Enums.TipoMarcaVeiculo.Veiculo;
                        lMarcaVeiculoGerenciadora.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).Insert(lMarcaVeiculoGerenciadora);
                    }
                    else
                    {
                        // Example: a brand stored as Carroceria by an earlier MARCAS_CARRETA load
                        // becomes Ambos, and one already Ambos stays Ambos. Any other stored
                        // value, including Veiculo, is set to Veiculo. For brands in both lists
                        // the flag ends as Ambos whichever list loads first.
                        if (lMarcaVeiculoGerenciadora.TipoMarcaVeiculo == (int)Enums.TipoMarcaVeiculo.Carroceria ||
                            lMarcaVeiculoGerenciadora.TipoMarcaVeiculo == (int)Enums.TipoMarcaVeiculo.Ambos)
                            lMarcaVeiculoGerenciadora.TipoMarcaVeiculo = (int)Enums.TipoMarcaVeiculo.Ambos;
                        else
                            lMarcaVeiculoGerenciadora.TipoMarcaVeiculo = (int)Enums.TipoMarcaVeiculo.Veiculo;
                        lMarcaVeiculoGerenciadora.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).Update(lMarcaVeiculoGerenciadora);
                    }

                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Mirror of the MARCAS_VEICULO handler for MARCAS_CARRETA, writing to the same brand
        /// records.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaMarcaCarreta(Configuracao pConfiguracao, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_MarcaVeiculo lMarcaVeiculoGerenciadora = new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).SelectByPkGerenciadora(lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lMarcaVeiculoGerenciadora.CodigoMarcaGerenciadora = lRetWSLinha.Codigo;
                    lMarcaVeiculoGerenciadora.Descricao = lRetWSLinha.Descricao;
                    lMarcaVeiculoGerenciadora.idGerenciadoraRisco = (int)idGerenciadoraRisco.Raster;
                    if (lMarcaVeiculoGerenciadora.id <= 0)
                    {
                        lMarcaVeiculoGerenciadora.id = new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).GeraSequencia();
                        // A brand seen for the first time in this list is marked as Carroceria
                        // only.
                        lMarcaVeiculoGerenciadora.TipoMarcaVeiculo = (int)Enums.TipoMarcaVeiculo.Carroceria;
                        lMarcaVeiculoGerenciadora.DtInc = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).Insert(lMarcaVeiculoGerenciadora);
                    }
                    else
                    {
                        // Example: a brand stored as Veiculo becomes Ambos, Ambos stays Ambos, and
                        // anything else becomes Carroceria. Descricao is simply overwritten, so it
                        // holds whatever the list loaded last supplied.
                        if (lMarcaVeiculoGerenciadora.TipoMarcaVeiculo == (int)Enums.TipoMarcaVeiculo.Veiculo ||
                            lMarcaVeiculoGerenciadora.TipoMarcaVeiculo == (int)Enums.TipoMarcaVeiculo.Ambos)
                            lMarcaVeiculoGerenciadora.TipoMarcaVeiculo = (int)Enums.TipoMarcaVeiculo.Ambos;
                        else
                            lMarcaVeiculoGerenciadora.TipoMarcaVeiculo = (int)Enums.TipoMarcaVeiculo.Carroceria;
                        lMarcaVeiculoGerenciadora.DtAlt = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_MarcaVeiculo(conexao).Update(lMarcaVeiculoGerenciadora);
                    }

                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Loads PERFIL_SEGURANCA rows as project records scoped to pGrupo and pEmpresa, looked up
        /// by group, company, code and Raster id.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetTabelaPerfilSeguranca(Configuracao pConfiguracao, int pGrupo, int pEmpresa, S.retTabela pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            try
            {
                foreach (S.retTabelaLinha lRetWSLinha in pRetornoWS.Linhas.Linha)
                {
                    Types.GerenciadoraRisco_Projeto lProjetoGerenciadora = new BLL.GerenciadoraRisco_Projeto(conexao).SelectByPkGerenciadora(pGrupo, pEmpresa, lRetWSLinha.Codigo, (int)idGerenciadoraRisco.Raster);
                    lProjetoGerenciadora.Grupo                  = pGrupo;
                    lProjetoGerenciadora.Empresa                = pEmpresa;
                    lProjetoGerenciadora.CodigoExterno          = lRetWSLinha.Codigo;
                    lProjetoGerenciadora.Descricao              = lRetWSLinha.Descricao;
                    lProjetoGerenciadora.idGerenciadoraRisco    = (int)idGerenciadoraRisco.Raster;
                    // Only codes not yet stored are written. An existing record is loaded and
                    // changed in memory but never saved, so its stored description stays as it
                    // was.
                    if (lProjetoGerenciadora.id <= 0)
                    {
                        lProjetoGerenciadora.id     = new BLL.GerenciadoraRisco_Projeto(conexao).GeraSequencia();
                        lProjetoGerenciadora.DtInc  = System.DateTime.Now;
                        new BLL.GerenciadoraRisco_Projeto(conexao).Insert(lProjetoGerenciadora);
                    }

                }

                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                lretorno.Mensagem = "Sucesso";
            }
            catch (Exception ex)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem = ex.Message;
            }

            return lretorno;
        }

        /// <summary>
        /// Upserts routes from a separate retRotas reply, checking first the call's own error flag
        /// and then the service's CodErro. This method has no try/catch, so exceptions from parsing
        /// or saving reach the caller instead of becoming a failure result.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoGetRotas(Configuracao pConfiguracao, int pGrupo, int pEmpresa, Raster.retornoWSRaster pRetornoWS)
        {
            RetornoWSDrateVio lretorno = new RetornoWSDrateVio();

            // A failed call is reported with the service message behind a fixed prefix, and
            // xmlRetorno is not parsed.
            if (pRetornoWS.erro)
            {
                lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                lretorno.Mensagem      = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // Parsing happens only when erro is false.
                S.retRotas lRetRotas = S.retRotas.Deserialize(pRetornoWS.xmlRetorno);
                // CodErro 0 means the service accepted the request; any other value becomes a
                // failure that carries MsgErro.
                if (lRetRotas.CodErro == 0)
                {
                    foreach (S.Rota lRetRota in lRetRotas.Rotas.Rota)
                    {
                        // The route code is converted with ToString so that it is matched, and
                        // then stored in CodigoRotaGerenciadora, in the same text form.
                        Types.GerenciadoraRisco_Rota lRotaGerenciadora = new BLL.GerenciadoraRisco_Rota(conexao).SelectByPkGerenciadora(lRetRota.Codigo.ToString(), (int)idGerenciadoraRisco.Raster);
                        lRotaGerenciadora.CodigoRotaGerenciadora = lRetRota.Codigo.ToString();
                        lRotaGerenciadora.Descricao              = lRetRota.Descricao;
                        lRotaGerenciadora.idGerenciadoraRisco    = (int)idGerenciadoraRisco.Raster;
                        // Same insert-or-update rule as the table handlers: an id of zero or less
                        // gets a new sequence id and DtInc, otherwise DtAlt is refreshed.
                        if (lRotaGerenciadora.id <= 0)
                        {
                            lRotaGerenciadora.id    = new BLL.GerenciadoraRisco_Rota(conexao).GeraSequencia();
                            lRotaGerenciadora.DtInc = System.DateTime.Now;
                            new BLL.GerenciadoraRisco_Rota(conexao).Insert(lRotaGerenciadora);
                        }
                        else
                        {
                            lRotaGerenciadora.DtAlt = System.DateTime.Now;
                            new BLL.GerenciadoraRisco_Rota(conexao).Update(lRotaGerenciadora);
                        }
                    }

                    lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    lretorno.Mensagem      = "Sucesso";
                }
                else
                {
                    // No route is written on this path, and the prefix sets a rejection by the
                    // service apart from a failed call.
                    lretorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    lretorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + lRetRotas.MsgErro;
                }
            }

            return lretorno;
        }

    }
}
