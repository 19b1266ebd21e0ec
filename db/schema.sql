-- Tables, views and functions that the program's SQL names, in their plainest working form.
-- Loaded by ediws.sh at each start: every statement may run again on a loaded database.

create schema if not exists correios;

-- Postal code table read by BLL.Correios.Endereco. A street whose postal code depends on the
-- house number has one row a number range; a row with no range serves every number.
create table if not exists correios.endereco (
    cep varchar(8) not null,
    logradouro varchar(200),
    numeroinicial int4,
    numerofinal int4,
    bairro varchar(100),
    cidade varchar(100),
    uf varchar(2)
);

-- Queries sent to the tax authorities, with their origin (BLL.LogSistema.GeraLogConsultas).
create table if not exists logsistema (
    id bigserial primary key,
    tipoconsulta int4 not null,
    metodo varchar(500),
    parametros text,
    mensagem text,
    erro boolean not null default false,
    dtinc timestamp not null default localtimestamp
);

create schema if not exists manutencao;

-- The services and their parameters, edited by QuickConfigParametro (006). A parameter with
-- visivel = 1 is listed; lista = 1 takes its value from gerenciamentoservico_parametro_lista,
-- lista = 2 is typed in the grid and checked by formatoparametro.
create table if not exists manutencao.gerenciamentoservico (
    codigoservico int4 not null primary key,
    nome varchar(100) not null,
    descricao varchar(500)
);

create table if not exists manutencao.gerenciamentoservico_parametro (
    codigoservico int4 not null,
    nomeparametro varchar(100) not null,
    descricaoparametro varchar(500),
    formatoparametro int4 not null,
    valorparametro varchar(4000),
    visivel int4 not null,
    lista int4 not null,
    primary key (codigoservico, nomeparametro)
);

create table if not exists manutencao.gerenciamentoservico_parametro_lista (
    codigoservico int4 not null,
    nomeparametro varchar(100) not null,
    valorparametro varchar(4000) not null,
    primary key (codigoservico, nomeparametro, valorparametro)
);

-- The key each company (grupo/empresa) sends to the web methods (BLL.Valida.VerificaChaveAcesso).
create table if not exists chaveacessows (
    grupo int4 not null,
    empresa int4 not null,
    chave varchar(100) not null,
    primary key (grupo, empresa)
);

-- The lists of each risk manager as imported from its web service (BLL.GerenciadoraRisco_*):
-- one row a code of the manager idgerenciadorarisco, keyed by our own id.
create table if not exists gerenciadorarisco_produto (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoprodutogerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_tipoveiculo (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigotipoveiculogerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_rota (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigorotagerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_carroceria (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigotipocargerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_cidade (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigocidade varchar(50),
    codigoibge int4,
    descricao varchar(200),
    pais varchar(50),
    uf varchar(2),
    nrddd varchar(5)
);
create table if not exists gerenciadorarisco_marcaveiculo (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigomarcagerenciadora varchar(50),
    descricao varchar(200),
    tipomarcaveiculo int4,
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_modeloveiculo (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigomarcagerenciadora varchar(50),
    codigomodelogerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_empresarastreamento (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoempresarastgerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_cor (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigocorgerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_estado (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoestado int4,
    siglauf varchar(2)
);
create table if not exists gerenciadorarisco_estadocivil (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoestadocivil varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_orgaoemissorrg (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoorgaogerenciadora varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_pais (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigopaisgerenciadora varchar(50),
    siglapaisgerenciadora varchar(10),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_tiposituacaoresidencia (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigotiposituacaoresidencia varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_tiporelacionamento (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigotiporelacionamento varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_rastreadoramodelorastreador (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoexterno varchar(50),
    codigoexternorastreadora varchar(50),
    descricao varchar(200),
    dtinc timestamp
);
create table if not exists gerenciadorarisco_apolice (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    grupo int4,
    empresa int4,
    codigoexterno varchar(50),
    descricao varchar(200),
    seguradora varchar(200),
    corretora varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_tipoendereco (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigoexterno varchar(50),
    descricao varchar(200),
    dtalt timestamp,
    dtinc timestamp
);
create table if not exists gerenciadorarisco_tipooperacao (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    codigotipooperacaogerenciadorarisco varchar(50),
    descricao varchar(200),
    dtinc timestamp
);
create table if not exists gerenciadorarisco_projeto (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    grupo int4,
    empresa int4,
    codigoexterno varchar(50),
    descricao varchar(200),
    dtinc timestamp
);
create table if not exists gerenciadorarisco_filiais (
    id int4 not null primary key,
    idgerenciadorarisco int4 not null,
    grupo int4,
    empresa int4,
    codigoexterno varchar(50),
    descricao varchar(200),
    dtinc timestamp
);

-- People and companies by their code (CNPJ/CPF or other), and the rest of a person's record
-- (BLL.Cadastro, BLL.Cadastro_Continua).
create table if not exists cadastro (
    codigo varchar(20) not null primary key,
    tipo int4, classificacao int4,
    razaosocial varchar(200), nomefantasia varchar(200),
    endereco varchar(200), complemento varchar(100), bairro varchar(100), cep int4,
    cidade varchar(100), uf varchar(2), pais varchar(50),
    inscricaoestadual varchar(30), inscricaomunicipal varchar(30), numerorntrc varchar(20),
    email varchar(200), fone varchar(20), dddfone varchar(5), fonesemddd varchar(20),
    celular varchar(20), dddcelular varchar(5), celularsemddd varchar(20),
    dddfax varchar(5), faxsemddd varchar(20),
    identidade varchar(30), orgaoexpedicaoidentidade varchar(30),
    nomemae varchar(200), nomepai varchar(200), sexo int4, estadocivil int4,
    paisnaturalidade varchar(50), tipocontabancaria int4
);
create table if not exists cadastro_continua (
    codigo varchar(20) not null primary key,
    numeroregistrocarteirahabilitacao varchar(20),
    categoriacarteirahabilitacao varchar(5),
    numeropis varchar(20)
);

-- Cities by country, state and name with their IBGE code (BLL.Cidade_Parametro).
create table if not exists cidade_parametro (
    pais varchar(50) not null,
    uf varchar(2) not null,
    cidade varchar(100) not null,
    codigoibge int4,
    primary key (pais, uf, cidade)
);

-- Vehicle makes and models (BLL.MarcaVeiculo, BLL.MarcaVeiculo_Modelo).
create table if not exists marcaveiculo (
    codigo varchar(20) not null primary key,
    descricao varchar(100)
);
create table if not exists marcaveiculo_modelo (
    marcaveiculo varchar(20) not null,
    codigo varchar(20) not null,
    descricao varchar(100),
    primary key (marcaveiculo, codigo)
);

-- The users (BLL.Usuario).
create table if not exists usuario (
    codigo int4 not null primary key,
    nome varchar(100),
    emailretornopesquisagerenciadorarisco varchar(500)
);

-- The XML of each batch exchanged with the tax authority (BLL.XmlDocumentoEletronicoLote).
create table if not exists xmldocumentoeletronicolote (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    xmlenvio text,
    xmlretornoenvio text,
    xmlretornoprocessamento text,
    dtinc timestamp,
    primary key (grupo, empresa, uf, tipodocumento, numerolote)
);

-- The XML exchanged with a risk manager for a risk management, and what its web service
-- answered to a query (BLL.GerenciamentoRisco_Xml, BLL.GerenciadoraRisco_Retornows).
create table if not exists gerenciamentorisco_xml (
    id int4 not null primary key,
    sequencia int8,
    operacao int4,
    complemento varchar(100),
    xmlenvio text,
    xmlretorno text,
    mensagemretornodetalhada text,
    dtinc timestamp,
    dtalt timestamp
);
create table if not exists gerenciadorarisco_retornows (
    id int4 not null primary key,
    grupo int4,
    empresa int4,
    idgerenciadorarisco int4,
    operacao int4,
    complemento varchar(100),
    codigopesquisa varchar(50),
    codigosituacaopesquisa varchar(50),
    dtexpiracaopesquisa timestamp,
    codigousuario int4,
    xmlenvio text,
    xmlretorno text,
    mensagemretornodetalhada text,
    dtinc timestamp
);
-- The tables of the DAL classes of 002 (columns from the AtributoCampo of their Types) and the
-- tables their SQL joins (the columns that SQL names).
create schema if not exists ixlanor;

create table if not exists ixlanor.reinf_declaracao_evento_r1070 (
    idreinfdeclaracaoeventor1070 int8,
    idreinfdeclaracaoevento int8,
    dtinc timestamp,
    dtalt timestamp,
    tpproc int4,
    nrproc varchar,
    inivalid varchar,
    fimvalid varchar,
    indautoria int4,
    ufvara varchar,
    codmunic int4,
    idvara varchar,
    primary key (idreinfdeclaracaoeventor1070)
);

create table if not exists ixlanor.reinf_declaracao_evento_r1070_processo (
    id int8,
    idprocesso int8,
    dtinc timestamp,
    dtalt timestamp,
    codsusp varchar,
    indsusp int4,
    dtdecisao date,
    inddeposito varchar,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao_r4000_beneficiario (
    id int8,
    idreinfdeclaracaoevento int8,
    datainclusao timestamp,
    dataalteracao timestamp,
    cnpjcpfcodigo varchar,
    nome varchar,
    isenimun int4,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao_r4000_beneficiario_dependente (
    id int8,
    idbeneficiario int8,
    datainclusao timestamp,
    dataalteracao timestamp,
    cpfdep varchar,
    reldep int4,
    descrdep varchar,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao_r4000_deducoes (
    id int8,
    idpagamento int8,
    datainclusao timestamp,
    dataalteracao timestamp,
    indtpdeducao int4,
    vlrdeducao numeric,
    infoentid bpchar,
    nrinscprevcomp varchar,
    vlrpatrocfunp numeric,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao_r4000_isento (
    id int8,
    idpagamento int8,
    datainclusao timestamp,
    dataalteracao timestamp,
    tpisencao int4,
    vlrisento numeric,
    descrendimento varchar,
    dtlaudo date,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao_r4000_pagamento (
    id int8,
    idbeneficiario int8,
    datainclusao timestamp,
    dataalteracao timestamp,
    natrend int4,
    observ varchar,
    dtfg date,
    compfp varchar,
    inddecterc bpchar,
    vlrbruto numeric,
    vlrtrib numeric,
    vlrir numeric,
    indrra bpchar,
    indjud bpchar,
    paisresidext bpchar,
    vlrbaseagreg numeric,
    vlragreg numeric,
    vlrbasecsll numeric,
    vlrcsll numeric,
    vlrbasecofins numeric,
    vlrcofins numeric,
    vlrbasepp numeric,
    vlrpp numeric,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao_r4000_processos (
    id int8,
    idpagamento int8,
    datainclusao timestamp,
    dataalteracao timestamp,
    tpprocret int4,
    nrprocret varchar,
    codsusp varchar,
    vlrnretido numeric,
    vlrdepjud numeric,
    vlrcmpanocal numeric,
    vlrcmpanoant numeric,
    vlrrendsusp numeric,
    vlrbasesuspir numeric,
    vlrnir numeric,
    vlrdepir numeric,
    vlrbasesuspcsll numeric,
    vlrncsll numeric,
    vlrdepcsll numeric,
    vlrbasesuspcofins numeric,
    vlrncofins numeric,
    vlrdepcofins numeric,
    vlrbasesusppp numeric,
    vlrnpp numeric,
    vlrdeppp numeric,
    nrproc numeric,
    indorigrec int4,
    primary key (id)
);

create table if not exists manutencao.produtodistribuicao (
    id int4,
    nome varchar,
    tipolicenca int4,
    ativo int4,
    dtinc timestamp,
    primary key (id)
);

create table if not exists ixlanor.reinf_declaracao (
    idreinfdeclaracao int8 primary key,
    grupo int4,
    empresa int4
);

create table if not exists ixlanor.reinf_declaracao_evento (
    idreinfdeclaracaoevento int8 primary key,
    idreinfdeclaracao int8,
    tipoevento varchar
);

-- Further tables of the DAL classes of 002: the columns of their Types and those their SQL names.
create table if not exists veiculo (
    placa varchar primary key,
    bitrem int4,
    capacidadecarga int4,
    capacidadem3 int4,
    codigorenavam varchar,
    combustivelalcool int4,
    combustiveldiesel int4,
    combustivelgas int4,
    combustivelgasolina int4,
    corcabine varchar,
    numerofrota varchar,
    proprietario varchar,
    proprietariocnpj_cpf float8,
    tara int4,
    ufemplacamento varchar,
    tipoveiculo varchar
);

create table if not exists tipoveiculo (
    codigo varchar primary key
);

create table if not exists tipoveiculo_eixo (
    tipoveiculo varchar not null,
    tipoeixo int4
);

create table if not exists veiculo_motorista (
    veiculo varchar not null,
    grupo int4 not null,
    empresa int4 not null,
    cnpjcpfcodigo varchar not null,
    vinculo int4 not null,
    padrao int4,
    primary key (veiculo, grupo, empresa, cnpjcpfcodigo, vinculo)
);

create table if not exists valepedagio (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadorsequencia int4 not null,
    sequencia int4 not null,
    dtemissao timestamp,
    dtcancelamento timestamp,
    dtliberacaoviagem timestamp,
    eixolevantado int4,
    formapagamento int4,
    ixlanor int4,
    situacaointerno int4,
    situacaoadministradora varchar,
    tiporodagemveiculo int4,
    trajeto int4,
    veiculo varchar,
    carreta1 varchar,
    carreta2 varchar,
    carreta3 varchar,
    motorista varchar,
    valorcartao numeric,
    numerocartao varchar,
    numerocartaoparte1 varchar,
    numerocartaoparte2 varchar,
    numerocartaoparte3 varchar,
    numerocartaoparte4 varchar,
    numerotag varchar,
    idviagemadministradora varchar,
    idviageminterno varchar,
    paisorigem varchar,
    uforigem varchar,
    cidadeorigem varchar,
    paisdestino varchar,
    ufdestino varchar,
    cidadedestino varchar,
    idavolta int4,
    caminho varchar,
    solucao varchar,
    tipofavorecido int4,
    roteirizar int4,
    integracaoadministradora int4,
    valepedagioimpressaautomatica int4,
    primary key (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia)
);

create table if not exists documentoeletronicoevento (
    codigo int4 primary key
);

create table if not exists documentoeletronicoeventoregistrado (
    sequencia int8 primary key,
    idevento varchar,
    tipodocumento int4,
    grupodocumento int4,
    empresadocumento int4,
    filialdocumento int4,
    unidadedocumento int4,
    ufemissordocumento varchar,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento int4,
    seriedocumento int4,
    numerosequenciadocumento int4,
    documentoeletronicoevento int4,
    sequenciaevento int4,
    numerolote int8,
    hash varchar,
    datahash timestamp
);

create table if not exists documentoeletronicocontingencia (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    tipodocumento int4 not null,
    sequencia int4 not null,
    dtinicial timestamp,
    dtfinal timestamp,
    primary key (grupo, empresa, filial, tipodocumento, sequencia)
);

create table if not exists servicovirtualcontingencia_ufhabilitada (
    codigo varchar not null,
    tipodocumento int4 not null,
    uf varchar not null,
    ativoinativo int4
);

create table if not exists gerenciadorarisco_solicitarchecklist (
    id int4 primary key
);

create table if not exists gerenciadorarisco_solicitarchecklistresultado (
    id int4 primary key
);

create table if not exists gerenciadorarisco_solicitarchecklistresultadoproduto (
    id int4 primary key,
    idgrsolicchecklistresult int4
);

create table if not exists gerenciamentorisco_opentechalerta (
    id int8 primary key,
    sequencia int8,
    cdnconf int8,
    dtnconf timestamp
);

create table if not exists rastreadora_gerenciadorarisco (
    idgerenciadorarisco int4 not null,
    cnpjcpfcodigo varchar not null,
    primary key (idgerenciadorarisco, cnpjcpfcodigo)
);

create table if not exists transporte_escolta (
    grupo int4 not null,
    empresa int4 not null,
    diferenciadornumero int4 not null,
    numero int8 not null,
    sequencia int4 not null,
    primary key (grupo, empresa, diferenciadornumero, numero, sequencia)
);

create table if not exists ixlanor.reinf_declaracao_evento_r4099 (
    id int8 primary key
);

create table if not exists manutencao.produtodistribuicao_licenca (
    id int4 primary key,
    idproddist int4,
    grupo int4,
    empresa int4,
    filial int4,
    token varchar
);

-- The numbers that GeraSequencia hands out: the next one for each table name (the other
-- arguments narrow nothing here).
create table if not exists sequencia (
    tabela varchar primary key,
    valor int8 not null
);

create or replace function fnc_sequence(ptabela varchar, p2 varchar, p3 varchar, p4 varchar, p5 varchar, p6 varchar, p7 varchar)
returns int8 language sql as $$
    insert into sequencia (tabela, valor) values (lower(ptabela), 1)
    on conflict (tabela) do update set valor = sequencia.valor + 1
    returning valor;
$$;

-- The code under which a route was registered at a risk manager (BLL.Trajeto_GerenciadoraRisco).
create table if not exists trajeto_gerenciadorarisco (
    grupo int4 not null,
    empresa int4 not null,
    trajeto int4 not null,
    idgerenciadorarisco int4 not null,
    codigo varchar(100),
    dtinc timestamp,
    dtalt timestamp,
    dtintegracao timestamp,
    primary key (grupo, empresa, trajeto, idgerenciadorarisco)
);

-- The login, password and platform token of a risk manager for a company, and the addresses of
-- its web service (DAL.GerenciadoraRisco_Configuracao, DAL.GerenciadoraRisco_URLWebService).
create table if not exists gerenciadorarisco_configuracao (
    id int4 primary key,
    grupo int4 not null,
    empresa int4 not null,
    idgerenciadorarisco int4 not null,
    usuariogerenciadorarisco varchar,
    senhagerenciadorarisco varchar,
    tokenplataforma varchar,
    validadetokenplataforma timestamp,
    chaveacessoopentech varchar
);

create table if not exists gerenciadorarisco_urlwebservice (
    id int4 primary key,
    idgerenciadorarisco int4 not null,
    urlhomologacao varchar,
    urlproducao varchar
);

-- A risk management request (SM) of a trip sent to a risk manager, its deliveries and the
-- products of their invoices (BLL.GerenciamentoRisco).
create table if not exists gerenciamentorisco (
    sequencia int8 primary key,
    grupodocumentoorigem int4,
    empresadocumentoorigem int4,
    idgerenciadorarisco int4,
    ambienteintegracaogerenciadorarisco varchar(20),
    veiculo varchar(10),
    carreta1 varchar(10),
    carreta2 varchar(10),
    carreta3 varchar(10),
    motorista varchar(20),
    motoristatipo int4,
    trajeto int4,
    atualizartrajetointegracao boolean,
    integracaotrajetoutilizarrotograma int4,
    numerogerenciamentorisco varchar(50),
    anogerenciamentorisco int4,
    codigopregerenciamentorisco varchar(50),
    situacao int4,
    situacaopregerenciamentorisco int4,
    datainicioviagem timestamp,
    datafimviagem timestamp,
    origemviagem varchar(100),
    uforigemviagem varchar(2),
    destinoviagem varchar(100),
    cnpjembarcador varchar(20),
    cnpjtransportadora varchar(20),
    codigoperfil varchar(50),
    codigoprocedimentoembarque varchar(50),
    numerocontroleinterno varchar(50),
    observacao varchar(1000),
    usuariocodigoinclusao int4
);
create table if not exists gerenciamentorisco_entrega (
    sequencia int8 not null,
    item int4 not null,
    cnpjcpfcodigocliente varchar(20),
    dtprevisaoinicio timestamp,
    valortotalmercadoria numeric,
    primary key (sequencia, item)
);
create table if not exists gerenciamentorisco_produto (
    sequencia int8 not null,
    item int4 not null,
    itementrega int4,
    cnpjcpfcodigocliente varchar(20),
    grupodocumento int4,
    empresadocumento int4,
    filialdocumento int4,
    serienotafiscal varchar(5),
    numeronotafiscal int8,
    idproduto int4,
    codigoexternomoeda varchar(10),
    quantidadeproduto int8,
    pesoproduto numeric,
    valorproduto numeric,
    primary key (sequencia, item)
);

-- The make, model and body of a vehicle and whether its type pulls (tractor, tracao 1), that a
-- risk manager is sent in its own codes (BLL.GerenciamentoRisco.SelectGerenciamentoRiscoVeiculo).
alter table veiculo add column if not exists marcaveiculo varchar(20);
alter table veiculo add column if not exists modeloveiculo varchar(20);
alter table veiculo add column if not exists carroceria varchar(100);
alter table tipoveiculo add column if not exists tracao int4;
alter table tipoveiculo add column if not exists descricao varchar(100);

-- The addresses of each operation of a freight-payment or toll administrator's web service
-- (BLL.AdministradoraPEF_URLWebService); ambiente 2 (homologation) takes the homologation one.
create table if not exists administradorapef_urlwebservice (
    idadministradorapef int4 not null,
    operacao int4 not null,
    urlwebserviceproducao varchar(500),
    urlwebservicehomologacao varchar(500),
    primary key (idadministradorapef, operacao)
);
