using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The risk management requests (SM) of the trips (table gerenciamentorisco, keyed by
    /// sequencia), their deliveries and products, and the data each risk manager's integration
    /// sends of them: our own codes turned into the manager's through its imported lists
    /// (gerenciadorarisco_*), matched by IBGE code, state acronym or description. A lookup that
    /// finds nothing answers Erro with a Mensagem instead of throwing.
    /// </summary>
    public class GerenciamentoRisco : BaseBLL
    {
        #region Construtores
        public GerenciamentoRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Registro
        /// <summary>The request of pSequencia; HasRow false when there is none.</summary>
        public Types.GerenciamentoRisco Select(long pSequencia)
        {
            return this.ConsultarUm<Types.GerenciamentoRisco>("select * from gerenciamentorisco where sequencia = @sequencia", Parametro("sequencia", pSequencia));
        }

        public void Update(Types.GerenciamentoRisco pGerenciamentoRisco)
        {
            this.Atualizar("gerenciamentorisco", pGerenciamentoRisco, "sequencia");
        }

        /// <summary>The requests of the manager for the tractor pVeiculo whose pre-request stands in pSituacaoPreGerenciamentoRisco.</summary>
        public List<Types.GerenciamentoRisco> SelectPreGerenciamentoRisco(int pIdGerenciadoraRisco, string pVeiculo, int pSituacaoPreGerenciamentoRisco)
        {
            return this.Consultar<Types.GerenciamentoRisco>(
                "select * from gerenciamentorisco where idgerenciadorarisco = @idgerenciadorarisco and veiculo = @veiculo and situacaopregerenciamentorisco = @situacao order by sequencia",
                Parametro("idgerenciadorarisco", pIdGerenciadoraRisco), Parametro("veiculo", pVeiculo), Parametro("situacao", pSituacaoPreGerenciamentoRisco));
        }
        #endregion

        #region Dados da integração
        /// <summary>
        /// The request with its driver's record, the route's code at the manager, the manager's
        /// codes of the city and state of the origin's party (OrigemViagem, its CNPJ/CPF) and its place.
        /// </summary>
        public GerenciamentoRiscoSelectRetorno SelectGerenciamentoRisco(long pSequencia)
        {
            List<GerenciamentoRiscoSelectRetorno> lLista = this.Consultar<GerenciamentoRiscoSelectRetorno>(
                @"select g.*, m.codigo as motoristacpf, m.razaosocial as motoristanome, m.dddfone as motoristadddtelefone, m.fonesemddd as motoristatelefone,
                         case when m.pais is not null and upper(m.pais) not in ('BR', 'BRASIL') then m.codigo end as motoristanumerocadastrocontribuinteestrangeiro,
                         t.codigo as codigoexternorota, c.codigocidade as codigoexternoorigemviagem, e.codigoestado::text as codigoexternouforigemviagem,
                         o.pais as paisorigem, o.uf as uforigem, o.cidade as cidadeorigem, co.codigoibge as codigoibgeorigem
                    from gerenciamentorisco g
                    left join cadastro m on m.codigo = g.motorista
                    left join cadastro o on o.codigo = g.origemviagem
                    left join cidade_parametro co on co.pais = o.pais and co.uf = o.uf and co.cidade = o.cidade
                    left join trajeto_gerenciadorarisco t on t.grupo = g.grupodocumentoorigem and t.empresa = g.empresadocumentoorigem and t.trajeto = g.trajeto and t.idgerenciadorarisco = g.idgerenciadorarisco
                    left join gerenciadorarisco_cidade c on c.idgerenciadorarisco = g.idgerenciadorarisco and c.codigoibge = co.codigoibge
                    left join gerenciadorarisco_estado e on e.idgerenciadorarisco = g.idgerenciadorarisco and e.siglauf = o.uf
                   where g.sequencia = @sequencia", Parametro("sequencia", pSequencia));
            if (lLista.Count > 0)
                return lLista[0];
            return new GerenciamentoRiscoSelectRetorno { Erro = true, Sequencia = pSequencia, Mensagem = string.Format("Gerenciamento de risco de sequência {0} não encontrado.", pSequencia) };
        }

        /// <summary>The deliveries of the request in their order, each with its client's address and the manager's codes of its city and state.</summary>
        public List<GerenciamentoRiscoSelectEntregasRetorno> SelectGerenciamentoRiscoEntregas(long pSequencia)
        {
            return this.Consultar<GerenciamentoRiscoSelectEntregasRetorno>(
                @"select en.cnpjcpfcodigocliente, en.dtprevisaoinicio, en.valortotalmercadoria, cl.razaosocial as razaosocialcliente,
                         cl.endereco as enderecoentrega, cl.complemento as complementoenderecoentrega, cl.bairro as bairroenderecoentrega,
                         lpad(cl.cep::text, 8, '0') as cependerecoentrega, c.codigocidade as codigoexternocidadeentrega, e.codigoestado::text as codigoexternoufentrega,
                         cl.numeroendereco as numeroenderecoentrega, cl.pais as paisentrega, cl.uf as ufentrega, cl.cidade as cidadeentrega,
                         cp.codigoibge as codigoibgeentrega, cl.latitude as latitudeenderecoentrega, cl.longitude as longitudeenderecoentrega
                    from gerenciamentorisco_entrega en
                    join gerenciamentorisco g on g.sequencia = en.sequencia
                    left join cadastro cl on cl.codigo = en.cnpjcpfcodigocliente
                    left join cidade_parametro cp on cp.pais = cl.pais and cp.uf = cl.uf and cp.cidade = cl.cidade
                    left join gerenciadorarisco_cidade c on c.idgerenciadorarisco = g.idgerenciadorarisco and c.codigoibge = cp.codigoibge
                    left join gerenciadorarisco_estado e on e.idgerenciadorarisco = g.idgerenciadorarisco and e.siglauf = cl.uf
                   where en.sequencia = @sequencia order by en.item", Parametro("sequencia", pSequencia));
        }

        public List<GerenciamentoRiscoSelectProdutosRetorno> SelectGerenciamentoRiscoProdutos(long pSequencia)
        {
            return this.SelectGerenciamentoRiscoProdutos(pSequencia, 0, 0, 0, 0, 0, 0, 0, 0);
        }

        /// <summary>The products of the delivery pItemEntrega (-1: all) to pCodigoCliente (when pFiltrarCliente).</summary>
        public List<GerenciamentoRiscoSelectProdutosRetorno> SelectGerenciamentoRiscoProdutos(long pSequencia, int pItemEntrega, string pCodigoCliente, bool pFiltrarCliente)
        {
            return this.Produtos(pSequencia, pItemEntrega < 0 ? (int?)null : pItemEntrega, pFiltrarCliente ? pCodigoCliente : null, null, null, null, null, null, null);
        }

        /// <summary>The products filtered by the arguments that are not 0 (the invoice by its issuer's group, company and branch, series and number).</summary>
        public List<GerenciamentoRiscoSelectProdutosRetorno> SelectGerenciamentoRiscoProdutos(long pSequencia, int pItemEntrega, int pItem, int pIdProduto, int pGrupoDocumento, int pEmpresaDocumento, int pFilialDocumento, int pSerieNotaFiscal, long pNumeroNotaFiscal)
        {
            return this.Produtos(pSequencia, Filtro(pItemEntrega), null, Filtro(pItem), Filtro(pIdProduto), Filtro(pGrupoDocumento), Filtro(pEmpresaDocumento), Filtro(pFilialDocumento), pNumeroNotaFiscal == 0 ? (long?)null : pNumeroNotaFiscal,
                pSerieNotaFiscal == 0 ? null : pSerieNotaFiscal.ToString());
        }

        /// <summary>
        /// The vehicle of pPlaca with the manager's codes of its colour, type, make and model; Erro
        /// when the plate is not registered.
        /// </summary>
        public GerenciamentoRiscoSelectVeiculoRetorno SelectGerenciamentoRiscoVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pPlaca)
        {
            List<GerenciamentoRiscoSelectVeiculoRetorno> lLista = this.Consultar<GerenciamentoRiscoSelectVeiculoRetorno>(
                @"select v.placa as numeroplaca, v.numerofrota, v.ufemplacamento, v.proprietario as numerocpfprop, coalesce(tv.tracao, 0) as tracao,
                         cor.codigocorgerenciadora as codigoexternocorveiculo, tip.codigotipoveiculogerenciadora as codigoexternotipoveiculo,
                         car.codigotipocargerenciadora as codigoexternotipocarroceria, mar.codigomarcagerenciadora as codigoexternomarca,
                         mdl.codigomodelogerenciadora as codigoexternomodelo
                    from veiculo v
                    left join tipoveiculo tv on tv.codigo = v.tipoveiculo
                    left join marcaveiculo mv on mv.codigo = v.marcaveiculo
                    left join marcaveiculo_modelo mm on mm.marcaveiculo = v.marcaveiculo and mm.codigo = v.modeloveiculo
                    left join gerenciadorarisco_cor cor on cor.idgerenciadorarisco = @id and upper(cor.descricao) = upper(v.corcabine)
                    left join gerenciadorarisco_tipoveiculo tip on tip.idgerenciadorarisco = @id and upper(tip.descricao) = upper(tv.descricao)
                    left join gerenciadorarisco_carroceria car on car.idgerenciadorarisco = @id and upper(car.descricao) = upper(v.carroceria)
                    left join gerenciadorarisco_marcaveiculo mar on mar.idgerenciadorarisco = @id and upper(mar.descricao) = upper(mv.descricao)
                    left join gerenciadorarisco_modeloveiculo mdl on mdl.idgerenciadorarisco = @id and mdl.codigomarcagerenciadora = mar.codigomarcagerenciadora and upper(mdl.descricao) = upper(mm.descricao)
                   where v.placa = @placa", Parametro("id", pIdGerenciadoraRisco), Parametro("placa", pPlaca));
            if (lLista.Count > 0)
                return lLista[0];
            return new GerenciamentoRiscoSelectVeiculoRetorno { Erro = true, NumeroPlaca = pPlaca, Mensagem = string.Format("Veículo {0} não cadastrado.", pPlaca) };
        }

        /// <summary>
        /// The driver pMotorista (CPF) with his documents, address and phones, the manager's codes of
        /// his city, state, address type (the street's first word) and of the CNH's state, and the CNPJ of the company's first branch.
        /// </summary>
        public GerenciamentoRiscoSelectMotoristaRetorno SelectGerenciamentoRiscoMotorista(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            return this.ConsultarUm<GerenciamentoRiscoSelectMotoristaRetorno>(
                @"select m.razaosocial, nullif(regexp_replace(m.codigo, '\D', '', 'g'), '')::int8 as numerocpf, m.identidade as numerorg,
                         m.orgaoexpedicaoidentidade as orgaoexpedidorrg, m.nomemae, m.nomepai, m.endereco as enderecorua, m.numeroendereco as endereconumero,
                         m.complemento as enderecocomplemento, m.bairro as enderecobairro, lpad(m.cep::text, 8, '0') as enderecocep, m.uf as enderecoestado,
                         m.dddfone as dddfone1, m.fonesemddd as fone1, m.dddcelular as dddfone2, m.celularsemddd as fone2,
                         cc.datanascimento, cc.dtemissaoidentidade as dataemissaodocumento, cc.dtadmissao as datacontratacao,
                         nullif(regexp_replace(cc.numeroregistrocarteirahabilitacao, '\D', '', 'g'), '')::int8 as numeroregistrocnh,
                         cc.numerocarteirahabilitacao as numerocnh, cc.categoriacarteirahabilitacao as categoriacnh,
                         cc.dtvencimentocarteirahabilitacao as datavencimentocnh, ecnh.codigoestado::text as codigoexternoufcnh,
                         cp.codigoibge as enderecocidadecodigoibge, c.codigocidade as codigoexternocidade, e.codigoestado::text as codigoexternouf,
                         te.codigoexterno as codigoexternotipoendereco,
                         (select f.cnpj from filial f where f.grupo = @grupo and f.empresa = @empresa order by f.codigo limit 1) as cnpjempresasolicitante
                    from cadastro m
                    left join cadastro_continua cc on cc.codigo = m.codigo
                    left join cidade_parametro cp on cp.pais = m.pais and cp.uf = m.uf and cp.cidade = m.cidade
                    left join gerenciadorarisco_cidade c on c.idgerenciadorarisco = @id and c.codigoibge = cp.codigoibge
                    left join gerenciadorarisco_estado e on e.idgerenciadorarisco = @id and e.siglauf = m.uf
                    left join gerenciadorarisco_estado ecnh on ecnh.idgerenciadorarisco = @id and ecnh.siglauf = cc.ufcarteirahabilitacao
                    left join gerenciadorarisco_tipoendereco te on te.idgerenciadorarisco = @id and upper(te.descricao) = upper(split_part(trim(m.endereco), ' ', 1))
                   where m.codigo = @motorista",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("id", pIdGerenciadoraRisco), Parametro("motorista", pMotorista));
        }
        /// <summary>
        /// The route the request pSequenciaGR follows, to register it at the manager: with
        /// pUtilizarRotograma 1 the route plan of the request's vehicle (its plate and
        /// sequenciarotograma), else the company's route pTrajeto; named by the route's description,
        /// or by the plate and plan's number. Erro when the route does not exist (with
        /// pUtilizarRotograma 1, the request): a company's route needs no request.
        /// </summary>
        public GerenciamentoRiscoSelectTrajetoRetorno SelectGerenciamentoRiscoTrajeto(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int pTrajeto, int pUtilizarRotograma, long pSequenciaGR)
        {
            List<GerenciamentoRiscoSelectTrajetoRetorno> lLista = this.Consultar<GerenciamentoRiscoSelectTrajetoRetorno>(
                @"select case when @rotograma then g.veiculo end as veiculorotograma, case when @rotograma then g.sequenciarotograma end as sequenciarotograma,
                         case when @rotograma and t.descricao is null then g.veiculo || '-' || coalesce(g.sequenciarotograma, 0) else t.descricao end as descricao
                    from (select 1) u
                    left join gerenciamentorisco g on g.sequencia = @sequencia
                    left join trajeto t on t.grupo = @grupo and t.empresa = @empresa and t.codigo = @trajeto
                   where (g.sequencia is not null or not @rotograma) and (@rotograma or t.codigo is not null)",
                Parametro("rotograma", pUtilizarRotograma == 1), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("trajeto", pTrajeto), Parametro("sequencia", pSequenciaGR));
            if (lLista.Count > 0)
                return lLista[0];
            return new GerenciamentoRiscoSelectTrajetoRetorno { Erro = true, Mensagem = string.Format("Trajeto {0} do gerenciamento de risco {1} não encontrado.", pTrajeto, pSequenciaGR) };
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// The products with the manager's code of each; a product that has none is marked Erro
        /// with its Mensagem, since the manager would refuse the request.
        /// </summary>
        private List<GerenciamentoRiscoSelectProdutosRetorno> Produtos(long pSequencia, int? pItemEntrega, string pCodigoCliente, int? pItem, int? pIdProduto, int? pGrupo, int? pEmpresa, int? pFilial, long? pNumeroNotaFiscal, string pSerieNotaFiscal = null)
        {
            return this.Consultar<GerenciamentoRiscoSelectProdutosRetorno>(
                @"select p.serienotafiscal, p.numeronotafiscal, p.codigoexternomoeda, p.quantidadeproduto, coalesce(p.pesoproduto, 0) as pesoproduto,
                         coalesce(p.valorproduto, 0) as valorproduto, gp.codigoprodutogerenciadora as codigoexternoproduto,
                         coalesce(gp.codigoprodutogerenciadora, '') = '' as erro,
                         case when coalesce(gp.codigoprodutogerenciadora, '') = '' then format('Produto %s da nota fiscal %s sem código na gerenciadora de risco.', p.idproduto, p.numeronotafiscal) end as mensagem
                    from gerenciamentorisco_produto p
                    join gerenciamentorisco g on g.sequencia = p.sequencia
                    left join gerenciadorarisco_produto gp on gp.id = p.idproduto and gp.idgerenciadorarisco = g.idgerenciadorarisco
                   where p.sequencia = @sequencia and (@itementrega::int4 is null or p.itementrega = @itementrega)
                     and (@cliente::varchar is null or p.cnpjcpfcodigocliente = @cliente) and (@item::int4 is null or p.item = @item)
                     and (@idproduto::int4 is null or p.idproduto = @idproduto) and (@grupo::int4 is null or p.grupodocumento = @grupo)
                     and (@empresa::int4 is null or p.empresadocumento = @empresa) and (@filial::int4 is null or p.filialdocumento = @filial)
                     and (@numero::int8 is null or p.numeronotafiscal = @numero) and (@serie::varchar is null or p.serienotafiscal = @serie)
                   order by p.item",
                Parametro("sequencia", pSequencia), Parametro("itementrega", pItemEntrega), Parametro("cliente", pCodigoCliente), Parametro("item", pItem), Parametro("idproduto", pIdProduto),
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("numero", pNumeroNotaFiscal), Parametro("serie", pSerieNotaFiscal));
        }

        private static int? Filtro(int pValor)
        {
            return pValor == 0 ? (int?)null : pValor;
        }
        #endregion
    }
}
