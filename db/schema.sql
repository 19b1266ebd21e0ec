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
-- The GNRE sends (Services.Gnre.GnrePE) read this one after each send; nothing registers it.
insert into manutencao.gerenciamentoservico_parametro values (14, 'TentativasGNRE', 'Tentativas de transmissão da GNRE em erro SSL.', 1, '2', 1, 2) on conflict do nothing;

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
    id serial primary key,
    sequencia int8,
    operacao int4,
    complemento varchar(100),
    xmlenvio text,
    xmlretorno text,
    mensagemretornodetalhada text,
    dtinc timestamp,
    dtalt timestamp
);
-- A database made before the id took its next value by itself.
create sequence if not exists gerenciamentorisco_xml_id_seq owned by gerenciamentorisco_xml.id;
alter table gerenciamentorisco_xml alter column id set default nextval('gerenciamentorisco_xml_id_seq');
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
-- The tables beside the SQL of the 002 classes that no other part creates: the branch (its CNPJ,
-- state and time zone), the cities, a voucher's route, the company and IxlaNor parameters that
-- name the default toll administrator, and the categories of vehicles of each administrator.
create table if not exists filial (
    grupo int4 not null,
    empresa int4 not null,
    codigo int4 not null,
    primary key (grupo, empresa, codigo)
);
alter table filial add column if not exists cnpj varchar;
alter table filial add column if not exists uf varchar(2);
alter table filial add column if not exists matriz int4;
alter table filial add column if not exists fusohorario varchar;

create table if not exists cidade (
    pais varchar not null,
    uf varchar(2) not null,
    nome varchar not null,
    codigoibge int4,
    latitude numeric,
    longitude numeric,
    primary key (pais, uf, nome)
);

create table if not exists trajeto (
    grupo int4 not null,
    empresa int4 not null,
    codigo int4 not null,
    descricao varchar,
    codigoexterno varchar,
    atualizarcadastro bool not null default false,
    primary key (grupo, empresa, codigo)
);

create table if not exists trajeto_parada (
    grupo int4 not null,
    empresa int4 not null,
    trajeto int4 not null,
    ordem int4 not null,
    pais varchar not null,
    uf varchar(2) not null,
    cidade varchar not null,
    codigoexterno varchar,
    primary key (grupo, empresa, trajeto, ordem)
);

create table if not exists empresa_parametro (
    grupo int4 not null,
    empresa int4 not null,
    tipodocumento int4 not null,
    primary key (grupo, empresa, tipodocumento)
);
alter table empresa_parametro add column if not exists cnpjcpfcodigoadministradoraintegracaopadrao varchar;
alter table empresa_parametro add column if not exists vinculoadministradoraintegracaopadrao int4;
alter table empresa_parametro add column if not exists liberarvalepedagioautomaticamente int4;

create table if not exists ixlanor.valepedagio_parametro (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    cnpjcpfcodigoadministradoraintegracaopadrao varchar,
    vinculoadministradoraintegracaopadrao int4,
    liberarvalepedagioautomaticamente int4,
    primary key (grupo, empresa, filial, unidade)
);

create table if not exists cadastro_vinculo_parametro (
    grupo int4 not null,
    empresa int4 not null,
    cnpjcpfcodigo varchar not null,
    vinculo int4 not null,
    primary key (grupo, empresa, cnpjcpfcodigo, vinculo)
);
alter table cadastro_vinculo_parametro add column if not exists codigoadministradoravalepedagio int4;

create table if not exists ixlanor.pagamentoeletronicofrete_parametro_administradora (
    grupo int4 not null,
    empresa int4 not null,
    cnpjcpfcodigo varchar not null,
    vinculo int4 not null,
    codigoadministradora int4,
    primary key (grupo, empresa, cnpjcpfcodigo, vinculo)
);

-- The category of a vehicle set for an administrator (idadministradorapef, the code of
-- Types.PEF.Enums.Adiministradora): by its total number of axles and whether the tractor runs on
-- dual wheels (an axle of type 3).
create table if not exists administradorapef_categoriaveiculo (
    idadministradorapef int4 not null,
    quantidadeeixos int4 not null,
    rodadoduplo bool not null,
    categoriaveiculo varchar not null,
    primary key (idadministradorapef, quantidadeeixos, rodadoduplo)
);

-- The voucher's own columns that its select and its transmission read and write.
alter table valepedagio add column if not exists cnpjcpfcodigoremetente varchar;
alter table valepedagio add column if not exists dtpartida timestamp;
alter table valepedagio add column if not exists modalidadelocalimpressao int4;
alter table valepedagio add column if not exists idroteirizacaoadministradora varchar;
alter table valepedagio add column if not exists dttransmissao timestamp;
alter table valepedagio add column if not exists numerocomprovante varchar;
alter table valepedagio add column if not exists valoradministradora numeric;
alter table valepedagio add column if not exists tipoprocessamento int4;
alter table valepedagio add column if not exists dtvalidade timestamp;

-- The axles of a plate: the axles of its vehicle type; of a set of plates, their sum ('' or
-- null plates count nothing).
create or replace function fnc_somaqtdeeixos_veiculos(pveiculo varchar, pcarreta1 varchar, pcarreta2 varchar, pcarreta3 varchar)
returns int4 language sql stable as $$
    select count(tipoveiculo_eixo.tipoeixo)::int4
    from unnest(array[pveiculo, pcarreta1, pcarreta2, pcarreta3]) as placas(placa)
    join veiculo on veiculo.placa = placas.placa
    join tipoveiculo_eixo on tipoveiculo_eixo.tipoveiculo = veiculo.tipoveiculo;
$$;

-- The administrator's category of the set: by its axles and the dual wheels of the tractor; null
-- when the administrator has none for them.
create or replace function fnc_busca_categoria_veiculo(pveiculo varchar, pcarreta1 varchar, pcarreta2 varchar, pcarreta3 varchar, pidadministradorapef int4)
returns varchar language sql stable as $$
    select categoriaveiculo
    from administradorapef_categoriaveiculo
    where idadministradorapef = pidadministradorapef
      and quantidadeeixos = fnc_somaqtdeeixos_veiculos(pveiculo, pcarreta1, pcarreta2, pcarreta3)
      and rodadoduplo = exists (select 1 from veiculo
                                join tipoveiculo_eixo on tipoveiculo_eixo.tipoveiculo = veiculo.tipoveiculo
                                where veiculo.placa = pveiculo and tipoveiculo_eixo.tipoeixo = 3);
$$;

-- The category for GPS Pamcary (Adiministradora.GPSPamcary = 1).
create or replace function fnc_tipoveiculo_pamcary(pveiculo varchar, pcarreta1 varchar, pcarreta2 varchar, pcarreta3 varchar)
returns varchar language sql stable as $$
    select fnc_busca_categoria_veiculo(pveiculo, pcarreta1, pcarreta2, pcarreta3, 1);
$$;

-- The local time of a branch: pdatahora (now when null) in the branch's time zone, else in the
-- server's.
create or replace function fnc_define_horariolocal(pgrupo int4, pempresa int4, pfilial int4, punidade int4, pdatahora timestamptz, p6 int4, p7 int4, p8 int4)
returns timestamp language sql stable as $$
    select coalesce(pdatahora, now()) at time zone coalesce(
        (select fusohorario from filial where grupo = pgrupo and empresa = pempresa and codigo = pfilial),
        current_setting('TimeZone'));
$$;

-- A voucher with what its transmission needs: its plates and their owners, the CNPJ of its
-- branch and of the company's head office, the IBGE code and position of its origin and
-- destination, its route, its axles and the category of the set for the default administrator.
-- An unknown voucher gives one row with erro and its mensagem.
drop function if exists fnc_valepedagio_select(int4, int4, int4, int4, int4, int4);
create or replace function fnc_valepedagio_select(pgrupo int4, pempresa int4, pfilial int4, punidade int4, pdiferenciadorsequencia int4, psequencia int4)
returns table(grupo int4, empresa int4, filial int4, unidade int4, diferenciadorsequencia int4, sequencia int4,
              veiculo varchar, carreta1 varchar, carreta2 varchar, carreta3 varchar, motorista varchar,
              numerocartao varchar, valorcartao numeric, formapagamento int4, roteirizar int4, caminho varchar,
              paisorigem varchar, trajeto int4, idviagemadministradora varchar, idroteirizacaoadministradora varchar,
              dtpartida timestamp, modalidadelocalimpressao int4, cnpjcpfcodigoremetente varchar,
              cnpjcpfcodigoproprietarioveiculo varchar, cnpjcpfcodigoproprietariocarreta1 varchar,
              cnpjcpfcodigoproprietariocarreta2 varchar, cnpjcpfcodigoproprietariocarreta3 varchar,
              cnpjfilialcontratante varchar, cnpjfilialmatriz varchar,
              codigoibgeorigem int4, latitudeorigem numeric, longitudeorigem numeric,
              codigoibgedestino int4, latitudedestino numeric, longitudedestino numeric,
              codigoexternotrajeto varchar, atualizarcadastrotrajeto bool, qtdtotaleixos int4, veiculocategoria varchar,
              uforigem varchar, cidadeorigem varchar, ufdestino varchar, cidadedestino varchar, trajetodescricao varchar,
              erro bool, mensagem varchar)
language sql stable as $$
    select vp.grupo, vp.empresa, vp.filial, vp.unidade, vp.diferenciadorsequencia, vp.sequencia,
           vp.veiculo, vp.carreta1, vp.carreta2, vp.carreta3, vp.motorista,
           vp.numerocartao, vp.valorcartao, vp.formapagamento, vp.roteirizar, vp.caminho,
           vp.paisorigem, vp.trajeto, vp.idviagemadministradora, vp.idroteirizacaoadministradora,
           vp.dtpartida, vp.modalidadelocalimpressao, vp.cnpjcpfcodigoremetente,
           (select v.proprietario from veiculo v where v.placa = vp.veiculo),
           (select v.proprietario from veiculo v where v.placa = vp.carreta1),
           (select v.proprietario from veiculo v where v.placa = vp.carreta2),
           (select v.proprietario from veiculo v where v.placa = vp.carreta3),
           fc.cnpj,
           (select fm.cnpj from filial fm where fm.grupo = vp.grupo and fm.empresa = vp.empresa and fm.matriz = 1 limit 1),
           co.codigoibge, co.latitude, co.longitude,
           cd.codigoibge, cd.latitude, cd.longitude,
           t.codigoexterno, coalesce(t.atualizarcadastro, false),
           fnc_somaqtdeeixos_veiculos(vp.veiculo, vp.carreta1, vp.carreta2, vp.carreta3),
           fnc_busca_categoria_veiculo(vp.veiculo, vp.carreta1, vp.carreta2, vp.carreta3,
               case when vp.ixlanor = 1
                    then (select a.codigoadministradora
                          from ixlanor.valepedagio_parametro p
                          join ixlanor.pagamentoeletronicofrete_parametro_administradora a
                            on a.grupo = p.grupo and a.empresa = p.empresa
                           and a.cnpjcpfcodigo = p.cnpjcpfcodigoadministradoraintegracaopadrao
                           and a.vinculo = p.vinculoadministradoraintegracaopadrao
                          where p.grupo = vp.grupo and p.empresa = vp.empresa and p.filial = vp.filial and p.unidade = vp.unidade)
                    else (select c.codigoadministradoravalepedagio
                          from empresa_parametro p
                          join cadastro_vinculo_parametro c
                            on c.grupo = p.grupo and c.empresa = p.empresa
                           and c.cnpjcpfcodigo = p.cnpjcpfcodigoadministradoraintegracaopadrao
                           and c.vinculo = p.vinculoadministradoraintegracaopadrao
                          where p.grupo = vp.grupo and p.empresa = vp.empresa and p.tipodocumento = 76)
               end),
           vp.uforigem, vp.cidadeorigem, vp.ufdestino, vp.cidadedestino, t.descricao,
           false, null::varchar
    from valepedagio vp
    left join filial fc on fc.grupo = vp.grupo and fc.empresa = vp.empresa and fc.codigo = vp.filial
    left join cidade co on co.pais = vp.paisorigem and co.uf = vp.uforigem and co.nome = vp.cidadeorigem
    left join cidade cd on cd.pais = vp.paisdestino and cd.uf = vp.ufdestino and cd.nome = vp.cidadedestino
    left join trajeto t on t.grupo = vp.grupo and t.empresa = vp.empresa and t.codigo = vp.trajeto
    where vp.grupo = pgrupo and vp.empresa = pempresa and vp.filial = pfilial and vp.unidade = punidade
      and vp.diferenciadorsequencia = pdiferenciadorsequencia and vp.sequencia = psequencia
    union all
    select pgrupo, pempresa, pfilial, punidade, pdiferenciadorsequencia, psequencia,
           null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
           null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
           null, null, null, null, null,
           true, format('Vale pedágio %s/%s/%s/%s/%s/%s não encontrado.', pgrupo, pempresa, pfilial, punidade, pdiferenciadorsequencia, psequencia)::varchar
    where not exists (select 1 from valepedagio vp
                      where vp.grupo = pgrupo and vp.empresa = pempresa and vp.filial = pfilial and vp.unidade = punidade
                        and vp.diferenciadorsequencia = pdiferenciadorsequencia and vp.sequencia = psequencia);
$$;

-- The stops of a voucher's route in their order, with the IBGE code and position of each city.
create or replace function fnc_valepedagio_select_trajeto(pgrupo int4, pempresa int4, pfilial int4, punidade int4, pdiferenciadorsequencia int4, psequencia int4)
returns table(codigoexterno varchar, codigoibge int4, latitude numeric, longitude numeric, erro bool, mensagem varchar)
language sql stable as $$
    select tp.codigoexterno, c.codigoibge, c.latitude, c.longitude, false, null::varchar
    from valepedagio vp
    join trajeto_parada tp on tp.grupo = vp.grupo and tp.empresa = vp.empresa and tp.trajeto = vp.trajeto
    left join cidade c on c.pais = tp.pais and c.uf = tp.uf and c.nome = tp.cidade
    where vp.grupo = pgrupo and vp.empresa = pempresa and vp.filial = pfilial and vp.unidade = punidade
      and vp.diferenciadorsequencia = pdiferenciadorsequencia and vp.sequencia = psequencia
    order by tp.ordem;
$$;

-- One step of a voucher's transmission: the values the administrator gave (a null keeps the
-- stored one) and the step (IntegracaoValePedagio.Enums.TipoProcessamento).
create or replace function ixlanor.fnc_valepedagio_processar_transmitir(pgrupo int4, pempresa int4, pfilial int4, punidade int4, pdiferenciadorsequencia int4, psequencia int4,
    ptipoprocessamento int4, pidviagemadministradora varchar, pdttransmissao timestamp, pnumerocomprovante varchar, psituacaointerno int4,
    psituacaoadministradora varchar, pvaloradministradora numeric, pnumerotag varchar, pidadministradoraroteirizacao varchar)
returns table(erro bool, mensagem varchar) language plpgsql as $$
begin
    update valepedagio vp
       set tipoprocessamento = ptipoprocessamento,
           idviagemadministradora = coalesce(pidviagemadministradora, vp.idviagemadministradora),
           dttransmissao = coalesce(pdttransmissao, vp.dttransmissao),
           numerocomprovante = coalesce(pnumerocomprovante, vp.numerocomprovante),
           situacaointerno = coalesce(psituacaointerno, vp.situacaointerno),
           situacaoadministradora = coalesce(psituacaoadministradora, vp.situacaoadministradora),
           valoradministradora = coalesce(pvaloradministradora, vp.valoradministradora),
           numerotag = coalesce(pnumerotag, vp.numerotag),
           idroteirizacaoadministradora = coalesce(pidadministradoraroteirizacao, vp.idroteirizacaoadministradora)
     where vp.grupo = pgrupo and vp.empresa = pempresa and vp.filial = pfilial and vp.unidade = punidade
       and vp.diferenciadorsequencia = pdiferenciadorsequencia and vp.sequencia = psequencia;
    if found then
        return query select false, null::varchar;
    else
        return query select true, format('Vale pedágio %s/%s/%s/%s/%s/%s não encontrado.', pgrupo, pempresa, pfilial, punidade, pdiferenciadorsequencia, psequencia)::varchar;
    end if;
end;
$$;

-- The batches of electronic documents sent to the tax authority.
create table if not exists documentoeletronicolote (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    primary key (grupo, empresa, uf, tipodocumento, numerolote)
);
alter table documentoeletronicolote add column if not exists filial int4;
alter table documentoeletronicolote add column if not exists situacao int4;
alter table documentoeletronicolote add column if not exists codigostatusenvio int4;
alter table documentoeletronicolote add column if not exists codigostatusresposta int4;
alter table documentoeletronicolote add column if not exists descricaostatusresposta varchar;
alter table documentoeletronicolote add column if not exists dtenvio timestamp;
alter table documentoeletronicolote add column if not exists dtresposta timestamp;
alter table documentoeletronicolote add column if not exists numeroreciboentrega int8;
alter table documentoeletronicolote add column if not exists qtdtentativatransmissao int4;
alter table documentoeletronicolote add column if not exists ambienteemissao int4;

-- The events registered against documents: who registered them and how the authority answered.
alter table documentoeletronicoeventoregistrado add column if not exists dtemissaodocumento date;
alter table documentoeletronicoeventoregistrado add column if not exists operacao int4;
alter table documentoeletronicoeventoregistrado add column if not exists origem int4;
alter table documentoeletronicoeventoregistrado add column if not exists codigousuario int4;
alter table documentoeletronicoeventoregistrado add column if not exists descricao varchar;
alter table documentoeletronicoeventoregistrado add column if not exists situacaoevento int4;
alter table documentoeletronicoeventoregistrado add column if not exists ambienteemissao int4;
alter table documentoeletronicoeventoregistrado add column if not exists codigostatusresposta int4;
alter table documentoeletronicoeventoregistrado add column if not exists descricaostatusresposta varchar;
alter table documentoeletronicoeventoregistrado add column if not exists numeroprotocolo int8;
alter table documentoeletronicoeventoregistrado add column if not exists dhregistroevento timestamp;
alter table documentoeletronicoeventoregistrado add column if not exists origemalteracao varchar;
alter table documentoeletronicoeventoregistrado add column if not exists dtinc timestamp default localtimestamp;

-- Registers an event of a known type (documentoeletronicoevento) against a document: the next
-- sequencia of the table, and the next sequenciaevento of that event on that document. An
-- unknown event type is refused through mensagemusuario, with no row.
create or replace function fnc_documentoeletronicoeventoregistrado_incluir(ptipodocumento int4, pgrupo int4, pempresa int4, pfilial int4, punidade int4,
    pdiferenciadornumero int4, pserie int4, pnumero int4, pcnpjcpfcodigoemissor varchar, pdtemissao date, poperacao int4, porigem int4,
    pcodigousuario int4, pdocumentoeletronicoevento int4, pdescricao varchar, psituacaoevento int4, pambienteemissao int4)
returns table(mensagemusuario varchar, sequencia int8) language plpgsql as $$
declare
    vsequencia int8;
begin
    if not exists (select 1 from documentoeletronicoevento e where e.codigo = pdocumentoeletronicoevento) then
        return query select format('Evento %s não cadastrado.', pdocumentoeletronicoevento)::varchar, null::int8;
        return;
    end if;
    vsequencia := fnc_sequence('documentoeletronicoeventoregistrado', null, null, null, null, null, null);
    insert into documentoeletronicoeventoregistrado (sequencia, tipodocumento, grupodocumento, empresadocumento, filialdocumento, unidadedocumento,
        diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento, cnpjcpfcodigoemissordocumento, dtemissaodocumento,
        operacao, origem, codigousuario, documentoeletronicoevento, descricao, situacaoevento, ambienteemissao, sequenciaevento)
    select vsequencia, ptipodocumento, pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, pnumero, pcnpjcpfcodigoemissor, pdtemissao,
        poperacao, porigem, pcodigousuario, pdocumentoeletronicoevento, pdescricao, psituacaoevento, pambienteemissao,
        coalesce(max(r.sequenciaevento), 0) + 1
    from documentoeletronicoeventoregistrado r
    where r.tipodocumento = ptipodocumento and r.grupodocumento = pgrupo and r.empresadocumento = pempresa
      and r.filialdocumento = pfilial and r.unidadedocumento = punidade and r.diferenciadornumerodocumento = pdiferenciadornumero
      and r.seriedocumento is not distinct from pserie and r.numerosequenciadocumento = pnumero
      and r.documentoeletronicoevento = pdocumentoeletronicoevento;
    return query select null::varchar, vsequencia;
end;
$$;

-- The authority's answer to an event; with patualizarlote, also to the batch it was sent in.
create or replace function fnc_atualiza_documentoeletronicoeventoregistrado(psequencia int8, psituacao int4, pcodigostatusresposta int4,
    pdescricaostatusresposta varchar, pnumeroprotocolo int8, pdhregistroevento timestamp, pcodigousuario int4, porigem varchar, patualizarlote boolean)
returns void language plpgsql as $$
declare
    r documentoeletronicoeventoregistrado%rowtype;
begin
    update documentoeletronicoeventoregistrado
       set situacaoevento = psituacao, codigostatusresposta = pcodigostatusresposta, descricaostatusresposta = pdescricaostatusresposta,
           numeroprotocolo = pnumeroprotocolo, dhregistroevento = pdhregistroevento, codigousuario = pcodigousuario, origemalteracao = porigem
     where sequencia = psequencia
    returning * into r;
    if patualizarlote and r.numerolote is not null then
        update documentoeletronicolote
           set situacao = psituacao, codigostatusresposta = pcodigostatusresposta, descricaostatusresposta = pdescricaostatusresposta,
               dtresposta = coalesce(pdhregistroevento, localtimestamp)
         where grupo = r.grupodocumento and empresa = r.empresadocumento and uf = r.ufemissordocumento and numerolote = r.numerolote;
    end if;
end;
$$;

-- An event given as JSON (the columns of documentoeletronicoeventoregistrado) registered as by
-- fnc_documentoeletronicoeventoregistrado_incluir: erro and mensagem when it was refused.
create or replace function ixlanor.fnc_documentoeletronicoeventoregistrado_processar(pacao varchar, pcodigousuario int4, pgrupo int4, pempresa int4, pfilial int4, punidade int4,
    p7 varchar, pevento varchar, p9 varchar, p10 boolean, p11 varchar)
returns table(erro bool, mensagem varchar, sequencia int8) language plpgsql as $$
declare
    e json := pevento::json;
    vmensagem varchar;
    vsequencia int8;
begin
    select i.mensagemusuario, i.sequencia into vmensagem, vsequencia
    from fnc_documentoeletronicoeventoregistrado_incluir((e->>'tipodocumento')::int4, (e->>'grupodocumento')::int4, (e->>'empresadocumento')::int4,
        (e->>'filialdocumento')::int4, (e->>'unidadedocumento')::int4, (e->>'diferenciadornumerodocumento')::int4, (e->>'seriedocumento')::int4,
        (e->>'numerosequenciadocumento')::int4, e->>'cnpjcpfcodigoemissordocumento', null, null, (e->>'origem')::int4,
        coalesce((e->>'codigousuario')::int4, pcodigousuario), (e->>'documentoeletronicoevento')::int4, e->>'descricao',
        (e->>'situacaoevento')::int4, null) i;
    return query select vmensagem is not null, vmensagem, vsequencia;
end;
$$;

-- The contingency periods of a branch: what opened them (motive, numbering, the authority's
-- status) and the service that stands in for the authority meanwhile.
alter table documentoeletronicocontingencia add column if not exists modalidadecontingencia int4;
alter table documentoeletronicocontingencia add column if not exists diferenciadornumero int4;
alter table documentoeletronicocontingencia add column if not exists serie int4;
alter table documentoeletronicocontingencia add column if not exists numeroinicial int4;
alter table documentoeletronicocontingencia add column if not exists numerofinal int4;
alter table documentoeletronicocontingencia add column if not exists descricaomotivo varchar;
alter table documentoeletronicocontingencia add column if not exists informacoesadicionais varchar;
alter table documentoeletronicocontingencia add column if not exists dtrecebimento date;
alter table documentoeletronicocontingencia add column if not exists dtprevisaoativacaoservico date;
alter table documentoeletronicocontingencia add column if not exists ambienteconsulta int4;
alter table documentoeletronicocontingencia add column if not exists codigostatusresposta int4;
alter table documentoeletronicocontingencia add column if not exists descricaostatusresposta varchar;
alter table documentoeletronicocontingencia add column if not exists mensagemobservacao varchar;
alter table documentoeletronicocontingencia add column if not exists servicovirtualcontingencia varchar;

-- Opens a contingency period for the branch and document type (the next sequencia unless one is
-- given); with pbuscarservicoufhabilitada and no service given, the active service of the
-- branch's state. A branch already in contingency is refused.
create or replace function fnc_documentoeletronicocontingencia_filial_entrar(pgrupo int4, pempresa int4, pfilial int4, ptipodocumento int4, psequencia int4,
    pmodalidadecontingencia int4, pdtinicial timestamp, pdiferenciadornumero int4, pserie int4, pnumeroinicial int4, pdescricaomotivo varchar,
    pinformacoesadicionais varchar, pdtrecebimento date, pdtprevisaoativacaoservico date, pambienteconsulta int4, pcodigostatusresposta int4,
    pdescricaostatusresposta varchar, pmensagemobservacao varchar, pservicovirtualcontingencia varchar, pbuscarservicoufhabilitada boolean)
returns table(erro bool, mensagem varchar, sequencia int4) language plpgsql as $$
declare
    vsequencia int4 := psequencia;
    vservico varchar := pservicovirtualcontingencia;
begin
    if exists (select 1 from documentoeletronicocontingencia c where c.grupo = pgrupo and c.empresa = pempresa and c.filial = pfilial
               and c.tipodocumento = ptipodocumento and c.dtfinal is null) then
        return query select true, 'A filial já está em contingência.'::varchar, null::int4;
        return;
    end if;
    if vsequencia is null then
        select coalesce(max(c.sequencia), 0) + 1 into vsequencia from documentoeletronicocontingencia c
        where c.grupo = pgrupo and c.empresa = pempresa and c.filial = pfilial and c.tipodocumento = ptipodocumento;
    end if;
    if vservico is null and pbuscarservicoufhabilitada then
        select s.codigo into vservico from servicovirtualcontingencia_ufhabilitada s
        join filial f on f.uf = s.uf and f.grupo = pgrupo and f.empresa = pempresa and f.codigo = pfilial
        where s.tipodocumento = ptipodocumento and s.ativoinativo = 1 limit 1;
    end if;
    insert into documentoeletronicocontingencia (grupo, empresa, filial, tipodocumento, sequencia, dtinicial, modalidadecontingencia,
        diferenciadornumero, serie, numeroinicial, descricaomotivo, informacoesadicionais, dtrecebimento, dtprevisaoativacaoservico,
        ambienteconsulta, codigostatusresposta, descricaostatusresposta, mensagemobservacao, servicovirtualcontingencia)
    values (pgrupo, pempresa, pfilial, ptipodocumento, vsequencia, coalesce(pdtinicial, fnc_define_horariolocal(pgrupo, pempresa, pfilial, 1, null, 1, 1, 1)),
        pmodalidadecontingencia, pdiferenciadornumero, pserie, pnumeroinicial, pdescricaomotivo, pinformacoesadicionais, pdtrecebimento,
        pdtprevisaoativacaoservico, pambienteconsulta, pcodigostatusresposta, pdescricaostatusresposta, pmensagemobservacao, vservico);
    return query select false, format('Contingência %s aberta.', vsequencia)::varchar, vsequencia;
end;
$$;

-- Closes the open period (or period psequencia) of the branch and document type at pdtfinal
-- (the branch's time when null), with the number the normal issue goes on from.
create or replace function fnc_documentoeletronicocontingencia_filial_sair(pgrupo int4, pempresa int4, pfilial int4, ptipodocumento int4, psequencia int4,
    pdtfinal timestamp, pnumeroinicial int4)
returns table(erro bool, mensagem varchar, sequencia int4) language plpgsql as $$
declare
    vsequencia int4;
begin
    update documentoeletronicocontingencia c
       set dtfinal = coalesce(pdtfinal, fnc_define_horariolocal(pgrupo, pempresa, pfilial, 1, null, 1, 1, 1)), numerofinal = pnumeroinicial
     where c.grupo = pgrupo and c.empresa = pempresa and c.filial = pfilial and c.tipodocumento = ptipodocumento
       and c.dtfinal is null and (psequencia is null or c.sequencia = psequencia)
    returning c.sequencia into vsequencia;
    if vsequencia is null then
        return query select true, 'A filial não está em contingência.'::varchar, null::int4;
    else
        return query select false, format('Contingência %s encerrada.', vsequencia)::varchar, vsequencia;
    end if;
end;
$$;

-- The fuel supplies imported from the suppliers' systems (PelvivioImportacao), one row for each
-- supply of a supplier (porigem) and its own id: imported again, the row is updated.
create table if not exists notafiscalsimples_temporaria (
    id bigserial primary key,
    origem int4,
    idintegracao int8,
    codigoproduto varchar,
    descricaoproduto varchar,
    cnpjposto varchar,
    datasituacao timestamp,
    veiculo varchar,
    cpfmotorista varchar,
    frentistacodigo varchar,
    bombacombustivel varchar,
    marcadoranterior int4,
    marcador int4,
    dataintegracao timestamp,
    valordesconto numeric,
    precolitro numeric,
    qtdelitros numeric,
    valoroperacao numeric,
    tiponotafiscal int4,
    codigoprodutointerno int4,
    dadosadicionais json,
    dtinc timestamp not null default localtimestamp
);

create or replace function fnc_notafiscalsimples_temporaria_processar_importacao(pcodigoproduto varchar, pdescricaoproduto varchar, pcnpjposto varchar,
    pdatasituacao timestamp, pveiculo varchar, pcpfmotorista varchar, pfrentistacodigo varchar, pbombacombustivel varchar, pmarcadoranterior int4,
    pmarcador int4, pidintegracao int8, pdataintegracao timestamp, pvalordesconto numeric, pprecolitro numeric, pqtdelitros numeric,
    pvaloroperacao numeric, ptiponotafiscal int4, pcodigoprodutointerno int4, porigem int4, pdadosadicionais varchar)
returns table(id int8) language plpgsql as $$
declare
    vid int8;
begin
    update notafiscalsimples_temporaria n
       set codigoproduto = pcodigoproduto, descricaoproduto = pdescricaoproduto, cnpjposto = pcnpjposto, datasituacao = pdatasituacao,
           veiculo = pveiculo, cpfmotorista = pcpfmotorista, frentistacodigo = pfrentistacodigo, bombacombustivel = pbombacombustivel,
           marcadoranterior = pmarcadoranterior, marcador = pmarcador, dataintegracao = pdataintegracao, valordesconto = pvalordesconto,
           precolitro = pprecolitro, qtdelitros = pqtdelitros, valoroperacao = pvaloroperacao, tiponotafiscal = ptiponotafiscal,
           codigoprodutointerno = pcodigoprodutointerno, dadosadicionais = pdadosadicionais::json
     where n.origem = porigem and n.idintegracao = pidintegracao
    returning n.id into vid;
    if vid is null then
        insert into notafiscalsimples_temporaria (origem, idintegracao, codigoproduto, descricaoproduto, cnpjposto, datasituacao, veiculo, cpfmotorista,
            frentistacodigo, bombacombustivel, marcadoranterior, marcador, dataintegracao, valordesconto, precolitro, qtdelitros, valoroperacao,
            tiponotafiscal, codigoprodutointerno, dadosadicionais)
        values (porigem, pidintegracao, pcodigoproduto, pdescricaoproduto, pcnpjposto, pdatasituacao, pveiculo, pcpfmotorista, pfrentistacodigo,
            pbombacombustivel, pmarcadoranterior, pmarcador, pdataintegracao, pvalordesconto, pprecolitro, pqtdelitros, pvaloroperacao,
            ptiponotafiscal, pcodigoprodutointerno, pdadosadicionais::json)
        returning notafiscalsimples_temporaria.id into vid;
    end if;
    return query select vid;
end;
$$;

-- the risk manager's last answer to a request (BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco)
alter table gerenciamentorisco add column if not exists mensagemretornogerenciadorarisco varchar;
alter table gerenciamentorisco add column if not exists codigoretornogerenciadorarisco varchar;

-- The documents of a batch (an EFD-Reinf one names its event) and the occurrences the authority
-- reported for a batch and for each of its documents.
create table if not exists documentoeletronicolote_documento (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    sequencia int4 not null,
    primary key (grupo, empresa, uf, tipodocumento, numerolote, sequencia)
);
alter table documentoeletronicolote_documento add column if not exists idreinfdeclaracaoevento int8;
alter table documentoeletronicolote_documento add column if not exists chaveacesso varchar;
alter table documentoeletronicolote_documento add column if not exists cnpjcpfcodigoemissordocumento varchar;
alter table documentoeletronicolote_documento add column if not exists codigostatusresposta int4;
alter table documentoeletronicolote_documento add column if not exists descricaostatusresposta varchar;
alter table documentoeletronicolote_documento add column if not exists diferenciadornumerodocumento int4;
alter table documentoeletronicolote_documento add column if not exists filialdocumento int4;
alter table documentoeletronicolote_documento add column if not exists numerosequenciadocumento int8;
alter table documentoeletronicolote_documento add column if not exists seriedocumento int4;
alter table documentoeletronicolote_documento add column if not exists situacao int4;
alter table documentoeletronicolote_documento add column if not exists tipoprocessamento int4;
alter table documentoeletronicolote_documento add column if not exists unidadedocumento int4;

create table if not exists documentoeletronicolote_ocorrencia (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    sequencia int4 not null,
    informacoesadicionais varchar,
    dtinc timestamp,
    primary key (grupo, empresa, uf, tipodocumento, numerolote, sequencia)
);

create table if not exists documentoeletronicolote_documento_ocorrencia (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2),
    tipodocumento int4 not null,
    numerolote int8 not null,
    sequenciadocumento int4 not null,
    sequencia int4 not null,
    codigoretorno varchar,
    descricaoretorno varchar,
    informacoesadicionais varchar,
    dtinc timestamp,
    unique (grupo, empresa, uf, tipodocumento, numerolote, sequenciadocumento, sequencia)
);
-- A database made before the occurrences took a null uf.
alter table documentoeletronicolote_documento_ocorrencia drop constraint if exists documentoeletronicolote_documento_ocorrencia_pkey;
alter table documentoeletronicolote_documento_ocorrencia alter column uf drop not null;

-- The web-service addresses of a tax authority (empresa) for a service in a state, by layout.
create table if not exists estado_parametrodocumentoeletronico (
    pais varchar not null,
    uf varchar(2) not null,
    empresa int4 not null,
    servicodocumentoeletronico int4 not null,
    versaolayout int4 not null,
    urlwebservicedocumentoeletronicohomologacao varchar,
    urlwebservicedocumentoeletronicoproducao varchar,
    primary key (pais, uf, empresa, servicodocumentoeletronico, versaolayout)
);

-- The electronic freight payments.
create table if not exists pagamentoeletronicofrete (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    primary key (grupo, empresa, sequencia)
);
alter table pagamentoeletronicofrete add column if not exists integracao int4;
alter table pagamentoeletronicofrete add column if not exists situacaopef int4;
alter table pagamentoeletronicofrete add column if not exists situacaointerno int4;
alter table pagamentoeletronicofrete add column if not exists situacaoadministradora varchar;
alter table pagamentoeletronicofrete add column if not exists idviagemadministradora varchar;
alter table pagamentoeletronicofrete add column if not exists numerociot varchar;
alter table pagamentoeletronicofrete add column if not exists numeroprotocoloabertura varchar;
alter table pagamentoeletronicofrete add column if not exists numeroprotocolocancelamento varchar;
alter table pagamentoeletronicofrete add column if not exists numeroprotocoloencerramento varchar;

-- The bills of lading and the files stored for a document, that the hash of a CT-e event reads.
create table if not exists conhecimento (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    tipodocumento int4 not null,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento)
);
alter table conhecimento add column if not exists chaveacessocte varchar;

create schema if not exists arquivo;

create table if not exists arquivo.arquivobinario (
    tipodocumento int4 not null,
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numerosequencia int4 not null,
    chaveacesso varchar not null,
    tipoarquivo int4 not null,
    conteudoarquivo bytea,
    primary key (tipodocumento, grupo, empresa, filial, unidade, diferenciadornumero, serie, numerosequencia, chaveacesso, tipoarquivo)
);

-- The further columns of the batch types.
alter table documentoeletronicolote add column if not exists descricaostatusenvio varchar;
alter table documentoeletronicolote add column if not exists usuario varchar;
alter table documentoeletronicolote add column if not exists versaolayout int4;
alter table documentoeletronicolote_documento add column if not exists observacao varchar;

-- The totals that the EFD-Reinf closing event (R-2099) returned (DAL.Reinf.*_R2099_Sumario_*).
create table if not exists ixlanor.reinf_declaracao_evento_r2099_sumario_rcoml (
    idreinfdeclaracaoeventor2099rcoml int8 primary key,
    idreinfdeclaracaoeventor2099 int8,
    crcoml varchar,
    vlrcrcoml numeric,
    vlrcrcomlsusp numeric,
    dtinc timestamp
);
create table if not exists ixlanor.reinf_declaracao_evento_r2099_sumario_rcprb (
    idreinfdeclaracaoeventor2099rcprb int8 primary key,
    idreinfdeclaracaoeventor2099 int8,
    crcprb varchar,
    vlrcrcprb numeric,
    vlrcrcprbsusp numeric,
    dtinc timestamp
);
create table if not exists ixlanor.reinf_declaracao_evento_r2099_sumario_rprest (
    idreinfdeclaracaoeventor2099rprest int8 primary key,
    idreinfdeclaracaoeventor2099 int8,
    tpinsctomador int4,
    nrinsctomador varchar,
    vlrtotalbaseret numeric,
    vlrtotalretprinc numeric,
    vlrtotalretadic numeric,
    vlrtotalnretprinc numeric,
    vlrtotalnretadic numeric,
    dtinc timestamp
);
create table if not exists ixlanor.reinf_declaracao_evento_r2099_sumario_rrecrepad (
    idreinfdeclaracaoeventor2099rrecrepad int8 primary key,
    idreinfdeclaracaoeventor2099 int8,
    crrecrepad varchar,
    vlrcrrecrepad numeric,
    vlrcrrecrepadsusp numeric,
    dtinc timestamp
);
create table if not exists ixlanor.reinf_declaracao_evento_r2099_sumario_rtom (
    idreinfdeclaracaoeventor2099rtom int8 primary key,
    idreinfdeclaracaoeventor2099 int8,
    cnpjprestador varchar,
    vlrtotalbaseret numeric,
    dtinc timestamp
);
create table if not exists ixlanor.reinf_declaracao_evento_r2099_sumario_rtom_info (
    idreinfdeclaracaoeventor2099rtominfo int8 primary key,
    idreinfdeclaracaoeventor2099rtom int8,
    crtom varchar,
    vlrcrtom numeric,
    vlrcrtomsusp numeric,
    dtinc timestamp
);

-- What an electronic freight payment holds for the administrators (BLL.PEF.ContratoFrete.CarregarDadosGenericos):
-- its branch, administrator, vehicles, parties (cadastro codes), dates and totals; and its instalments.
alter table pagamentoeletronicofrete add column if not exists filial int4;
alter table pagamentoeletronicofrete add column if not exists unidade int4;
alter table pagamentoeletronicofrete add column if not exists administradora int4;
alter table pagamentoeletronicofrete add column if not exists agregado boolean;
alter table pagamentoeletronicofrete add column if not exists ixlanor int4;
alter table pagamentoeletronicofrete add column if not exists dtvencimentociot timestamp;
alter table pagamentoeletronicofrete add column if not exists cnpjfilialmatriz varchar;
alter table pagamentoeletronicofrete add column if not exists cnpjfilialcontratante varchar;
alter table pagamentoeletronicofrete add column if not exists placaveiculo varchar(10);
alter table pagamentoeletronicofrete add column if not exists placacarreta1 varchar(10);
alter table pagamentoeletronicofrete add column if not exists placacarreta2 varchar(10);
alter table pagamentoeletronicofrete add column if not exists placacarreta3 varchar(10);
alter table pagamentoeletronicofrete add column if not exists categoriaveiculo varchar;
alter table pagamentoeletronicofrete add column if not exists tipocarga int4;
alter table pagamentoeletronicofrete add column if not exists dtprevisaosaida timestamp;
alter table pagamentoeletronicofrete add column if not exists dtprevisaochegada timestamp;
alter table pagamentoeletronicofrete add column if not exists pesototalcarga numeric;
alter table pagamentoeletronicofrete add column if not exists freteretorno int4;
alter table pagamentoeletronicofrete add column if not exists valortotalfrete int4;
alter table pagamentoeletronicofrete add column if not exists valortotalinss int4;
alter table pagamentoeletronicofrete add column if not exists valortotalirrf int4;
alter table pagamentoeletronicofrete add column if not exists valortotalsestsenat int4;
alter table pagamentoeletronicofrete add column if not exists valortotalpedagio int4;
alter table pagamentoeletronicofrete add column if not exists valortotaltarifasaque int4;
alter table pagamentoeletronicofrete add column if not exists valortotaltarifatransferencia int4;
alter table pagamentoeletronicofrete add column if not exists qtdtransacaotarifasaque int4;
alter table pagamentoeletronicofrete add column if not exists qtdtransacaotarifatransferencia int4;
alter table pagamentoeletronicofrete add column if not exists contratado varchar(20);
alter table pagamentoeletronicofrete add column if not exists contratante varchar(20);
alter table pagamentoeletronicofrete add column if not exists motorista varchar(20);
alter table pagamentoeletronicofrete add column if not exists proprietarioveiculo varchar(20);
alter table pagamentoeletronicofrete add column if not exists remetente varchar(20);
alter table pagamentoeletronicofrete add column if not exists destinatario varchar(20);
create table if not exists pagamentoeletronicofrete_parcela (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    idparcelapef int4 not null,
    filial int4,
    unidade int4,
    dtvencimento timestamp,
    valor numeric,
    idparcelaadministradora varchar,
    tipoefetivacaoparcela int4,
    sequenciacontaapagar int4,
    tipocalculo varchar,
    primary key (grupo, empresa, sequencia, idparcelapef)
);

-- A company's options for a risk manager and the rest of its login (BLL.SolriRa.SolriRa.ObterConfiguracao),
-- and the origin document of a request.
alter table gerenciadorarisco_configuracao add column if not exists ambienteintegracao int4;
alter table gerenciadorarisco_configuracao add column if not exists idcontagerenciadorarisco int8;
alter table gerenciadorarisco_configuracao add column if not exists codigocliente int4;
alter table gerenciadorarisco_configuracao add column if not exists token int4;
alter table gerenciadorarisco_configuracao add column if not exists urlintegracaorota varchar;
alter table gerenciadorarisco_configuracao add column if not exists dominio varchar;
alter table gerenciadorarisco_configuracao add column if not exists urlcomplementar varchar;
alter table gerenciadorarisco_configuracao add column if not exists codigoclienteopentech int4;
alter table gerenciadorarisco_configuracao add column if not exists codigopasopentech int4;
alter table gerenciadorarisco_configuracao add column if not exists utilizarpesquisamotorista int4;
alter table gerenciadorarisco_configuracao add column if not exists utilizarpesquisaveiculo int4;
alter table gerenciadorarisco_configuracao add column if not exists tipopesquisamotorista int4;
alter table gerenciadorarisco_configuracao add column if not exists tipopesquisaveiculo int4;
alter table gerenciadorarisco_configuracao add column if not exists enviarcadastromotoristaveiculo int4;
alter table gerenciadorarisco_configuracao add column if not exists enviaranexoscadastromotoristaveiculo int4;
alter table gerenciadorarisco_configuracao add column if not exists enviarcadastrotrajeto int4;
alter table gerenciadorarisco_configuracao add column if not exists autorizacaosmpatraveseventoaprovacao int4;
alter table gerenciadorarisco_configuracao add column if not exists emailretornopesquisa varchar;
alter table gerenciamentorisco add column if not exists tipodocumentoorigem int4;
alter table gerenciamentorisco add column if not exists filialdocumentoorigem int4;
alter table gerenciamentorisco add column if not exists unidadedocumentoorigem int4;
alter table gerenciamentorisco add column if not exists diferenciadornumerodocumentoorigem int4;
alter table gerenciamentorisco add column if not exists seriedocumentoorigem int4;
alter table gerenciamentorisco add column if not exists numerosequenciadocumentoorigem int4;

-- A company's configuration of a freight payment / toll voucher administrator (idadministradorapef,
-- the code of Types.PEF.Enums.Adiministradora), that BLL.PEF.Configuracao loads; a further column
-- is a custom field of the configuration.
create table if not exists administradorapef_configuracao (
    idadministradorapef int4 not null,
    grupo int4 not null,
    empresa int4 not null,
    ambienteemissao int4,
    versao varchar,
    numeroserialcertificadodigital varchar,
    usuariowebservice varchar,
    senhawebservice varchar,
    numeroserialcertificadodigitalvalepedagio varchar,
    usuariowebservicevalepedagio varchar,
    senhawebservicevalepedagio varchar,
    idwebservice varchar,
    ativarresolucao58672019 bool,
    ixlanor int4,
    primary key (idadministradorapef, grupo, empresa)
);
alter table pagamentoeletronicofrete add column if not exists administradorapef int4;
alter table valepedagio add column if not exists administradorapef int4;
-- Custom fields that Services.Shared.Pamcard reads: the older Pamcard service and its address.
alter table administradorapef_configuracao add column if not exists usarwspamcaryantigo bool;
alter table administradorapef_configuracao add column if not exists urlwspamcaryantigo varchar;
-- SimConsulta: a company's lookup settings and the XML of the documents it imports
create table if not exists empresa_configuracao (
    grupo int4 not null,
    empresa int4 not null,
    chaveacessosim varchar,
    urlsimconsultasnfe varchar,
    urlsimconsultassincrona varchar,
    utilizarcertificadodigitalsimconsulta int4 not null default 0,
    certificadodigitalconteudoarquivo bytea,
    certificadodigitalsenha varchar,
    numeroserialcertificadodigital varchar,
    enderecoservidorproxy varchar,
    portaservidorproxy int4,
    usuarioservidorproxy varchar,
    senhaservidorproxy varchar,
    prazocteaguardandoprocessarchaveacesso varchar,
    primary key (grupo, empresa)
);
create table if not exists xmldocumentoeletronico (
    id bigserial primary key,
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    chaveacesso varchar(44) not null,
    nomearquivo varchar,
    conteudoxml text not null,
    origem int4 not null
);
create index if not exists xmldocumentoeletronico_chaveacesso on xmldocumentoeletronico (chaveacesso);

-- CotacaoEletronica: the quotation portals (address and token), quotations, proposals and portal buyers
create table if not exists administradoracotacaoeletronica (
    id int4 primary key,
    nome varchar,
    urlwebservice varchar,
    token varchar
);
create table if not exists cotacaoeletronica (
    id bigserial primary key,
    situacao int4 not null default 0,
    idadministradoracotacaoeletronica int8 not null
);
create table if not exists cotacaoeletronica_proposta (
    id bigserial primary key,
    idcotacaoeletronica int8 not null,
    situacaoproposta int4 not null default 0
);
create table if not exists usuariocompradorportal_cotacaoeletronica (
    id bigserial primary key,
    idadministradoracotacaoeletronica int8 not null
);

-- Averbacao: a company's AT&M login and address, and its CT-e registration requests with the insurer's answer
create table if not exists averbacao_configuracao (
    grupo int4 not null,
    empresa int4 not null,
    usuario varchar,
    senha varchar,
    codatm varchar,
    urlwebservice varchar,
    primary key (grupo, empresa)
);
create table if not exists averbacao (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    chaveacessodocumento varchar(44) not null,
    averbado boolean not null default false,
    protocolo varchar,
    numeroaverbacao varchar,
    mensagem varchar,
    dataretorno timestamp,
    primary key (grupo, empresa, sequencia)
);
-- Toll vouchers: the files exchanged with the administrator, numbered per voucher
create table if not exists valepedagio_arquivo (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadorsequencia int4 not null,
    sequencia int4 not null,
    sequenciaarquivo int4 not null,
    administradorapef int4,
    operacao int4,
    referencia varchar,
    codigousuario int4,
    codigoretornooperacao int4,
    descricaoretornooperacao varchar,
    arquivoenvio text,
    arquivoretorno text,
    dtinc timestamp,
    primary key (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, sequenciaarquivo)
);
-- Toll vouchers: routes as the administrators know them, their points, the plazas of a voucher
alter table trajeto add column if not exists paisorigem varchar;
alter table trajeto add column if not exists uforigem varchar;
alter table trajeto add column if not exists cidadeorigem varchar;
alter table trajeto add column if not exists paisdestino varchar;
alter table trajeto add column if not exists ufdestino varchar;
alter table trajeto add column if not exists cidadedestino varchar;
create table if not exists trajeto_percurso (
    grupo int4 not null,
    empresa int4 not null,
    trajeto int4 not null,
    sequencia int4 not null,
    latitude numeric,
    longitude numeric,
    primary key (grupo, empresa, trajeto, sequencia)
);
create table if not exists trajeto_administradorapef (
    id int4 not null primary key,
    grupo int4 not null,
    empresa int4 not null,
    trajeto int4 not null,
    administradorapef int4 not null,
    codigoexterno varchar,
    dtinc timestamp,
    dtalt timestamp
);
create table if not exists valepedagio_pracapedagio (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadorsequencia int4 not null,
    sequencia int4 not null,
    ordem int4 not null,
    idpracapedagio varchar not null,
    primary key (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, ordem)
);
create table if not exists pracapedagio_depara (
    administradorapef int4 not null,
    idpracapedagio varchar not null,
    codigodepara varchar not null,
    primary key (administradorapef, idpracapedagio, codigodepara)
);
-- Sem Parar: credit statement, toll plazas, trip receipts and their plazas
create table if not exists semparar_extratooperacoes (
    numero int4 not null primary key,
    acao int4, cnpjcpftransp varchar, nometransp varchar, placa varchar, tag varchar, tipovp varchar, status varchar,
    datacompra timestamp, datafatura timestamp, datafimvigencia timestamp, datainiciovigencia timestamp,
    dataoperacao timestamp, datapassagem timestamp, descricao varchar, fatura varchar,
    itemfinanceiro1 varchar, itemfinanceiro2 varchar, itemfinanceiro3 varchar,
    nomeconcessionaria varchar, nomepraca varchar, nomerodovia varchar, nomerota varchar,
    numeroviagem int8, saldodia varchar, valoroperacao numeric, dtinc timestamp, dtalt timestamp,
    grupo int4, empresa int4, filial int4, unidade int4, diferenciadorsequencia int4, sequencia int4
);
create table if not exists semparar_pracapedagio (
    id int4 not null primary key,
    praca varchar(40), concessionaria varchar(40), rodovia varchar(20), km numeric, status varchar,
    dtinc timestamp, dtalt timestamp
);
create table if not exists semparar_reciboviagem (
    grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null,
    diferenciadorsequencia int4 not null, sequencia int4 not null, numeroviagem int8 not null,
    status int4, chaveexterna varchar, catveiculo varchar, cnpjemissor varchar, cnpjtransp varchar,
    datacompra timestamp, dataviagem timestamp, dataexp varchar, nomeemissor varchar, nomerota varchar,
    nometransp varchar, obs varchar, tipo int4, total varchar,
    primary key (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, numeroviagem)
);
create table if not exists semparar_reciboviagem_pracas (
    grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null,
    diferenciadorsequencia int4 not null, sequencia int4 not null, numeroviagem int8 not null,
    sequenciapraca int4 not null, nomeconcessionaria varchar, nomepraca varchar, nomerodovia varchar,
    placa varchar, tag varchar, tarifa varchar,
    primary key (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, numeroviagem, sequenciapraca)
);
alter table ixlanor.pagamentoeletronicofrete_parametro_administradora add column if not exists ambienteintegracaoadministradora int4;

-- The CT-e of a period sent to a client's system (PointSystem's Gcte, BelreRen): the parties' CNPJ
-- that the selection filters on, the issue, cancel and export dates; each system's address and login.
alter table conhecimento add column if not exists remetente varchar;
alter table conhecimento add column if not exists destinatario varchar;
alter table conhecimento add column if not exists consignatario varchar;
alter table conhecimento add column if not exists expedidor varchar;
alter table conhecimento add column if not exists recebedor varchar;
alter table conhecimento add column if not exists cnpjcpfcodigotomadorservico varchar;
alter table conhecimento add column if not exists dtemissao timestamp;
alter table conhecimento add column if not exists dtexportacaocliente timestamp;
alter table conhecimento add column if not exists cancelado boolean not null default false;
create table if not exists integracaocliente_configuracao (
    sistema varchar not null,
    grupo int4 not null,
    empresa int4 not null,
    urlwebservice varchar,
    usuario varchar,
    senha varchar,
    primary key (sistema, grupo, empresa)
);

-- The imports of fuel supplies (PelvivioImportacao): the supplier (origem), its address and login,
-- and the instant up to which it was imported.
create table if not exists importacao (
    id bigserial primary key,
    origem int4 not null,
    urlwebservice varchar not null,
    usuario varchar,
    senha varchar,
    dtultimaimportacao timestamp
);

-- Interno: the EDI lines loaded for an import (PelvivioEdi.ImportarEdi), the country and state code
-- tables they fill, and the fields of a document's schema that a correction letter may name.
create table if not exists pelvivioedi_importacao (
    id bigserial primary key,
    codigoeditipo int4 not null,
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    usuario int4 not null,
    lote int8,
    linha int4 not null,
    conteudo varchar not null,
    dtinc timestamp not null default localtimestamp
);
create table if not exists pais (
    codigo int4 primary key,
    sigla varchar,
    nome varchar not null
);
create table if not exists estado (
    pais varchar not null,
    uf varchar(2) not null,
    nome varchar not null,
    codigoibge int4,
    primary key (pais, uf)
);
create table if not exists correcao (
    tipodocumento int4 not null,
    grupo varchar not null,
    campo varchar not null,
    descricao varchar,
    primary key (tipodocumento, grupo, campo)
);

-- Fusion: each company's address and login, the loads downloaded, the deliveries to send and what
-- was sent and answered.
create schema if not exists manutencao;
create table if not exists manutencao.integracaofusion_configuracao (
    grupo int4 not null,
    empresa int4 not null,
    urlwebservice varchar,
    usuariowebservice varchar,
    senhawebservice varchar,
    primary key (grupo, empresa)
);
create table if not exists manutencao.integracaofusion_carga (
    id int4 primary key,
    grupo int4 not null,
    empresa int4 not null,
    situacao int4,
    situacaoconfirmacaofusion int4,
    codigoexternocarga varchar,
    tipocargafusion varchar,
    dtcarga timestamp,
    dtvinculacao timestamp,
    numerovinculado int4,
    veiculo varchar,
    retornows varchar,
    dtinc timestamp
);
create table if not exists manutencao.integracaofusion_entrega (
    id int8 primary key,
    grupo int4 not null,
    empresa int4 not null,
    situacaointegracao int4,
    cnpjcpfcodigocliente varchar,
    descricaorespostaws varchar,
    dtenviows timestamp,
    dtalt timestamp
);
create table if not exists manutencao.integracaofusion_retornows (
    id int4 primary key,
    operacao int4 not null,
    idintegracaofusion int8 not null,
    complemento varchar,
    xmlenvio varchar,
    xmlretorno varchar,
    mensagemretornodetalhada varchar,
    dtinc timestamp,
    dtalt timestamp
);

-- DMS-e: the monthly service declarations of a branch and the services taken in each (the batch's
-- documents name them by filialdocumento and numerosequenciadocumento), the city's web service of a
-- branch, and the XML exchanged with it (BLL.DmsDeclaracao, BLL.DMSe.DMSe)
alter table documentoeletronicolote alter column versaolayout type varchar using versaolayout::varchar;
alter table filial add column if not exists inscricaomunicipal varchar;
create table if not exists dmse_configuracao (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    serialcertificadodigital varchar,
    urlwebservice varchar,
    primary key (grupo, empresa, filial)
);
create table if not exists dmsdeclaracao (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    sequencia int4 not null,
    anoapuracao int4 not null,
    mesapuracao int4 not null,
    numeroprotocolo int8,
    situacaodmse int4,
    mensagemretorno text,
    guia bytea,
    primary key (grupo, empresa, filial, sequencia)
);
create table if not exists dmsdeclaracao_entrada (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    sequencia int4 not null,
    item int4 not null,
    razaosocialfornecedor varchar,
    cnpjcpfcodigofornecedor varchar,
    codigoibgecidadefornecedor varchar,
    cidadefornecedor varchar,
    uffornecedor varchar(2),
    paisfornecedor varchar,
    inscricaoestadualfornecedor varchar,
    inscricaomunicipalfornecedor varchar,
    enderecofornecedor varchar,
    numeroenderecofornecedor varchar,
    complementoenderecofornecedor varchar,
    bairrofornecedor varchar,
    cepfornecedor varchar,
    dddfonefornecedor varchar,
    fonefornecedor varchar,
    especiedocumento varchar,
    seriedocumento varchar,
    numerodocumento int8 not null default 0,
    dtemissao varchar,
    statusdocumento varchar,
    codigomunicipiotributacao varchar,
    tipoiss varchar,
    valorservicos numeric(15,2) not null default 0,
    valordesconto numeric(15,2) not null default 0,
    valorbasecalculoiss numeric(15,2) not null default 0,
    aliquotaiss numeric(7,2) not null default 0,
    valoriss numeric(15,2) not null default 0,
    primary key (grupo, empresa, filial, sequencia, item)
);
create table if not exists dmsdeclaracao_xml (
    id bigserial primary key,
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    sequencia int4 not null,
    operacao int4 not null,
    numeroprotocolo int8,
    xmlenvio text,
    xmlretorno text,
    dtinc timestamp
);

-- PEF web service (Services.PEF.ContratoFrete/Parcela): who issued a contract and what waits to be
-- sent (BLL.PEF.ContratoFrete.Carregar*Pendentes), how far its trip data and instalments reached the
-- administrator; an instalment's state at the administrator; the accounts payable a user marked.
alter table pagamentoeletronicofrete add column if not exists usuarioemissor int4;
alter table pagamentoeletronicofrete add column if not exists transmissaopendente boolean;
alter table pagamentoeletronicofrete add column if not exists retificacaopendente boolean;
alter table pagamentoeletronicofrete add column if not exists situacaoenviodadosviagem int4;
alter table pagamentoeletronicofrete add column if not exists situacaoenviodadosparcelas int4;
alter table pagamentoeletronicofrete add column if not exists viagem int4;
alter table pagamentoeletronicofrete_parcela add column if not exists situacaoenvio int4;
create table if not exists contaapagar (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    sequencia int4 not null,
    usuariomark int4,
    primary key (grupo, empresa, filial, unidade, sequencia)
);
-- What each freight contract exchanged with its administrator and the messages its integration left
-- (BLL.PagamentoEletronicoFrete_Arquivo/_Retorno.Gravar).
create table if not exists pagamentoeletronicofrete_arquivo (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    sequenciaarquivo int4 not null,
    administradora int4,
    tipoprocessamento int4,
    complemento varchar,
    arquivoenvio text,
    arquivoretorno text,
    sucesso boolean,
    dtinc timestamp,
    primary key (grupo, empresa, sequencia, sequenciaarquivo)
);
create table if not exists pagamentoeletronicofrete_retorno (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    sequenciaretorno int4 not null,
    tipoprocessamento int4,
    mensagem text,
    dtinc timestamp,
    primary key (grupo, empresa, sequencia, sequenciaretorno)
);
-- The operations an administrator allows the company, imported from it (BLL.PEF.AdministradoraPEF_Operacao).
create table if not exists administradorapef_operacao (
    grupo int4 not null,
    empresa int4 not null,
    idadministradorapef int4 not null,
    codigo varchar not null,
    descricao varchar,
    dtinc timestamp,
    primary key (grupo, empresa, idadministradorapef, codigo)
);
-- An instalment's own sequence within its contract (BLL.PagamentoEletronicoFrete_Parcela) and the cards
-- of a registration at the administrators (BLL.Cadastro_Cartao).
alter table pagamentoeletronicofrete_parcela add column if not exists sequenciaparcela int4;
create table if not exists cadastro_cartao (
    cnpjcpfcodigo varchar not null,
    numero varchar not null,
    administradora int4 not null,
    padrao int4,
    ativoinativo int4,
    utilizacao int4,
    primary key (cnpjcpfcodigo, administradora, numero)
);
-- Toll vouchers (IntegracaoValePedagio.SemPararEmpresas): the localities an administrator knows, a
-- registration's links with the company (3 the driver's, funcionario its kind), identity card issuers.
create table if not exists administradorapef_localidade (
    grupo int4 not null,
    empresa int4 not null,
    codigo int4 not null,
    uf varchar not null,
    localidade varchar not null,
    codigolocalidade varchar,
    codigoibge int4,
    latitude numeric,
    longitude numeric,
    dtinc timestamp,
    primary key (grupo, empresa, codigo, uf, localidade)
);
create table if not exists cadastro_vinculo (
    grupo int4 not null,
    empresa int4 not null,
    cnpjcpfcodigo varchar not null,
    vinculo int4 not null,
    funcionario int4,
    primary key (grupo, empresa, cnpjcpfcodigo, vinculo)
);
create table if not exists orgaoexpedidoridentidade (
    id int8 not null primary key,
    descricao varchar
);
-- What the states an administrator reports mean in the system (BLL.PEF.AdministradoraPEF_Situacao):
-- per kind (ContratoFrete, Pedagio), for one version of its service or every version (versao null).
create table if not exists administradorapef_situacao (
    administradorapef int4 not null,
    tipo varchar not null,
    situacaoadministradora varchar not null,
    versao varchar,
    situacaointerna int4 not null
);
-- The system's vehicle category an administrator's category stands for (BLL.AdministradoraPEF_CategoriaVeiculo.Select).
alter table administradorapef_categoriaveiculo add column if not exists categoria varchar;
-- What the administrators' answers leave on a contract (Services.PEF.Administradoras.Target.Versao2,
-- BLL.PagamentoEletronicoFrete.CancelarIxlaNor).
alter table pagamentoeletronicofrete add column if not exists situacao int4;
alter table pagamentoeletronicofrete add column if not exists motivocancelamento varchar;
alter table pagamentoeletronicofrete add column if not exists dttransmissao timestamp;
alter table pagamentoeletronicofrete add column if not exists dtcancelamento timestamp;
alter table pagamentoeletronicofrete add column if not exists dtencerramento timestamp;
alter table pagamentoeletronicofrete add column if not exists dtalt timestamp;
alter table pagamentoeletronicofrete add column if not exists situacaoenvio int4;

-- GNRE (Services.Gnre): a state's parameters for issuing the guide, the company's part of them
-- (a row with no filial/unidade serves the whole company) and the SEFAZ product code of an NCM;
-- each send of a batch to the portal, the guides it issued and the messages it rejected with.
create table if not exists ixlanor.gnre_parametrizacao (
    id int4 primary key,
    uf varchar(2) not null,
    pais varchar not null,
    cnpjcpfcodigocredor varchar,
    codigoprodutopadrao varchar,
    codigoreceita varchar,
    codigodetalhamentoreceita varchar,
    codigotipodocumento varchar,
    codigonaturezasefaz varchar,
    codigoqualificacaonatureza varchar,
    versao_gnre int4 not null default 1
);
create table if not exists ixlanor.gnre_parametrizacao_grupo_empresa (
    idparametrizacao int4 not null,
    grupo int4 not null,
    empresa int4 not null,
    filial int4,
    unidade int4,
    codigohistorico int4,
    reduzido int4,
    idtipocentrocusto int4 not null default 1,
    idtipovencimentognre int4 not null default 1,
    valortipovencimentognre int4,
    utilizarbasecalculoreduzida int4 not null default 0,
    percentualreducaobasecalculo numeric(7,4)
);
create table if not exists ixlanor.gnre_parametrizacao_ncm (
    idparametrizacao int4 not null,
    ncm varchar not null,
    codigoprodutosefaz varchar,
    primary key (idparametrizacao, ncm)
);
create table if not exists ixlanor.gnre_transmissao (
    id int8 primary key,
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    situacao int4 not null,
    codigoretorno int8,
    mensagemretorno varchar,
    idsessao varchar,
    dttransmissao timestamp,
    dtvencimento timestamp,
    dtinc timestamp
);
create table if not exists ixlanor.gnre_transmissao_guia (
    id int4 primary key,
    idtransmissao int8 not null,
    codigobarras varchar,
    representacaonumerica varchar,
    numerocontrole int8,
    nossonumerosefaz varchar,
    dtpagamento timestamp,
    valorprincipal numeric(15,2),
    valormora numeric(15,2),
    valormulta numeric(15,2),
    valortotal numeric(15,2),
    informacoescomplementares varchar,
    mensagem varchar,
    dtinc timestamp
);
create table if not exists ixlanor.gnre_transmissao_retorno (
    id int4 primary key,
    idtransmissao int8 not null,
    codigomensagem int8,
    descricaomensagem varchar,
    dtretorno timestamp,
    dtinc timestamp
);
-- Who stored a row of the GNRE tables, and for which branch (BLL.Auditoria).
create table if not exists auditoria (
    tabela varchar not null,
    id int8 not null,
    usuario varchar,
    grupo int4,
    empresa int4,
    filial int4,
    unidade int4,
    dtinc timestamp not null default now()
);
-- The bill's data that the guide is made of, the invoices it carries (with their NCM) and the
-- manifests that carry it.
alter table conhecimento add column if not exists ufcoleta varchar(2);
alter table conhecimento add column if not exists paiscoleta varchar;
alter table conhecimento add column if not exists valoricmsoutrauf numeric(15,2);
alter table conhecimento add column if not exists veiculo varchar;
alter table veiculo add column if not exists centrocusto int4;
create table if not exists conhecimento_notafiscal (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    serienotafiscal varchar not null,
    numeronotafiscal int4 not null,
    cnpjcpfcodigoemissor varchar,
    chaveacessonfe varchar,
    emissaoeletronica int4,
    dtemissao timestamp,
    ncm varchar,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, serienotafiscal, numeronotafiscal)
);
create table if not exists manifesto (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    codigousuario int4,
    dtemissao timestamp,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);
create table if not exists manifesto_conhecimento (
    grupo int4 not null,
    empresa int4 not null,
    filialmanifesto int4 not null,
    unidademanifesto int4 not null,
    diferenciadornumeromanifesto int4 not null,
    seriemanifesto int4 not null,
    numeromanifesto int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    primary key (grupo, empresa, filialmanifesto, unidademanifesto, diferenciadornumeromanifesto, seriemanifesto, numeromanifesto, filial, unidade, diferenciadornumero, serie, numero)
);
-- The payable of the guides of a processed GNRE send (BLL.Gnre_Transmissao.GeraFinanceiro):
-- one contaapagar of their total, due on the first payment date, on the company's accounting
-- history and account; erro with its message when there is no guide or no parameter.
create table if not exists contaapagar (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    sequencia int4 not null,
    usuariomark int4,
    primary key (grupo, empresa, filial, unidade, sequencia)
);
alter table contaapagar add column if not exists idgnretransmissao int8;
alter table contaapagar add column if not exists dtvencimento timestamp;
alter table contaapagar add column if not exists valor numeric(15,2);
alter table contaapagar add column if not exists codigohistorico int4;
alter table contaapagar add column if not exists reduzido int4;
alter table contaapagar add column if not exists usuario varchar;
alter table contaapagar add column if not exists dtinc timestamp;
create or replace function ixlanor.fnc_gera_contaapagar_gnre(pid int8, pusuario varchar, pgrupo int4, pempresa int4, pfilial int4, punidade int4)
returns table (erro boolean, mensagem varchar) language plpgsql as $$
declare
    vvalor numeric;
    vvencimento timestamp;
    vparametro record;
begin
    select sum(g.valortotal), min(g.dtpagamento) into vvalor, vvencimento from ixlanor.gnre_transmissao_guia g where g.idtransmissao = pid;
    if vvalor is null then
        return query select true, ('A transmissão ' || pid || ' não possui guias.')::varchar;
        return;
    end if;
    select pe.codigohistorico, pe.reduzido into vparametro
      from ixlanor.gnre_transmissao t
      join ixlanor.gnre_parametrizacao p on p.uf = t.uf
      join ixlanor.gnre_parametrizacao_grupo_empresa pe on pe.idparametrizacao = p.id and pe.grupo = t.grupo and pe.empresa = t.empresa
       and (pe.filial = pfilial or pe.filial is null) and (pe.unidade = punidade or pe.unidade is null)
     where t.id = pid
     order by pe.filial nulls last, pe.unidade nulls last limit 1;
    if not found then
        return query select true, ('Não há parâmetro de GNRE para a transmissão ' || pid || '.')::varchar;
        return;
    end if;
    insert into contaapagar (grupo, empresa, filial, unidade, sequencia, idgnretransmissao, dtvencimento, valor, codigohistorico, reduzido, usuario, dtinc)
    select pgrupo, pempresa, pfilial, punidade, coalesce(max(c.sequencia), 0) + 1, pid, vvencimento, vvalor, vparametro.codigohistorico, vparametro.reduzido, pusuario, now()
      from contaapagar c where c.grupo = pgrupo and c.empresa = pempresa and c.filial = pfilial and c.unidade = punidade;
    return query select false, ''::varchar;
end $$;

-- The invoices issued (NF-e): the issuer's number and the recipient (BLL.NotaFiscalSaida), whose
-- CNPJ/CPF names the folder of the distribution XML (Services.Maintenance.SalvarXMLDistribuicao).
create table if not exists notafiscalsaida (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    cnpjcpfcodigoemissor varchar not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    chaveacessonfe varchar,
    cnpjcpfcodigo varchar,
    codigousuario int4,
    primary key (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero)
);

-- A driver's birth, document and hiring dates, his CNH's number, state and expiry, and a person's street
-- number and coordinates (BLL.GerenciamentoRisco: the drivers and deliveries sent to risk managers).
alter table cadastro add column if not exists numeroendereco varchar(20);
alter table cadastro_continua add column if not exists datanascimento date;
alter table cadastro_continua add column if not exists dtemissaoidentidade date;
alter table cadastro_continua add column if not exists dtadmissao date;
alter table cadastro_continua add column if not exists numerocarteirahabilitacao varchar(20);
alter table cadastro_continua add column if not exists ufcarteirahabilitacao varchar(2);
alter table cadastro_continua add column if not exists dtvencimentocarteirahabilitacao date;
alter table cadastro add column if not exists latitude numeric(10,6);
alter table cadastro add column if not exists longitude numeric(10,6);
-- An administrator's financial reconciliation records, one per call, as the company imported them
-- (BLL.PagamentoEletronicoFrete.SelectFncPEFProcConciliacaoFinanceira).
create table if not exists pagamentoeletronicofrete_conciliacao (
    id serial primary key,
    grupo int4 not null,
    empresa int4 not null,
    administradora int4 not null,
    usuario int4,
    registro text,
    dtinc timestamp
);
create or replace function fnc_pef_proc_conciliacao_financeira(pusuario int4, pgrupo int4, pempresa int4, padministradora int4, pjson text)
returns table (erro boolean, mensagem varchar) language sql as $$
    insert into pagamentoeletronicofrete_conciliacao (grupo, empresa, administradora, usuario, registro, dtinc)
    values (pgrupo, pempresa, padministradora, pusuario, pjson, now());
    select false, null::varchar;
$$;
-- The cards a contract's carrier and driver are paid on, and the person responsible for a company
-- carrier (BLL.PEF.ContratoFrete.CarregarDadosGenericos; PagBem associates the cards).
alter table pagamentoeletronicofrete add column if not exists numerocartao_contratado varchar;
alter table pagamentoeletronicofrete add column if not exists numerocartao_motorista varchar;
alter table pagamentoeletronicofrete add column if not exists contratadoresponsavel varchar(20);
-- What a card is linked to its administrator for and who answers for a company's card
-- (IntegracaoValePedagio.TargetVersao2: the carrier's contact).
alter table cadastro_cartao add column if not exists vinculoadministradorapef int4;
alter table cadastro_cartao add column if not exists cpfcodigoresponsavel varchar;
-- A voucher's trip as its administrator reports it back (IntegracaoValePedagio.PagBem.ConsultarViagemPedagio):
-- its id, state and toll total; a null keeps the stored value.
create or replace function fnc_valepedagio_proc_sincronizar(pusuario int4, pgrupo int4, pempresa int4, pfilial int4, punidade int4, pdiferenciadorsequencia int4, psequencia int4,
    pidviagemadministradora varchar, psituacaoadministradora varchar, pvaloradministradora numeric)
returns table(erro bool, mensagem varchar) language plpgsql as $$
begin
    update valepedagio vp
       set idviagemadministradora = coalesce(pidviagemadministradora, vp.idviagemadministradora),
           situacaoadministradora = coalesce(psituacaoadministradora, vp.situacaoadministradora),
           valoradministradora = coalesce(pvaloradministradora, vp.valoradministradora)
     where vp.grupo = pgrupo and vp.empresa = pempresa and vp.filial = pfilial and vp.unidade = punidade
       and vp.diferenciadorsequencia = pdiferenciadorsequencia and vp.sequencia = psequencia;
    if found then
        return query select false, null::varchar;
    else
        return query select true, format('Vale pedágio %s/%s/%s/%s/%s/%s não encontrado.', pgrupo, pempresa, pfilial, punidade, pdiferenciadorsequencia, psequencia)::varchar;
    end if;
end;
$$;

-- InforExchange. The records waiting to go to the Infor integration database (BLL.IntegracaoInfor):
-- kind tipointegracao (Types.InforExchange.TipoIntegracaoInfor), situation 0 pending, 1 sent,
-- 2 integrated (SituacaoIntegracao); their fields in dados, keyed by the names of the properties of
-- PelvivioStorer, PelvivioSku, PelvivioReceipt in lower case; a receipt's lines (PelvivioReceipDetail)
-- in integracaoinfor_detalhe. What the orders and balances from Infor generate: inforexchange_saida
-- (and _item), saldoestoque_infor.
create extension if not exists hstore;
create table if not exists integracaoinfor (
    id bigserial primary key,
    grupo int4 not null,
    empresa int4 not null,
    filial int4,
    unidade int4,
    tipointegracao int4 not null,
    situacao int2 not null default 0,
    dtmovimento timestamp,
    dtintegracao timestamp,
    dados hstore not null
);
create table if not exists integracaoinfor_detalhe (
    idintegracao int8 not null,
    linha int4 not null,
    dados hstore not null,
    primary key (idintegracao, linha)
);
create table if not exists inforexchange_saida (
    appid serial primary key,
    pedido varchar not null unique,
    dados hstore,
    dtinc timestamp
);
create table if not exists inforexchange_saida_item (
    appid int4 not null,
    linha int4 not null,
    dados hstore,
    primary key (appid, linha)
);
create table if not exists saldoestoque_infor (
    lote varchar not null,
    localizacao varchar not null,
    idpalete varchar not null,
    depositante varchar,
    sku varchar,
    quantidade numeric,
    dtatualizacao timestamp,
    primary key (lote, localizacao, idpalete)
);
-- The Infor integration database (connection "inforexchange"): storers, products, receipts and their
-- lines written by BLL.InforExchange.CHP*; the orders and the balances that Infor writes, imported
-- once (ohimportado, ltimportado).
create table if not exists chpstorer (
    staddress1 varchar,
    staddress2 varchar,
    staddress3 varchar,
    staddress4 varchar,
    stag varchar,
    stcity varchar,
    stcompany varchar,
    stcontact1 varchar,
    stcontact2 varchar,
    stcountry varchar,
    stemail1 varchar,
    stemail2 varchar,
    stfax1 varchar,
    stfax2 varchar,
    stflag varchar,
    stnotes1 varchar,
    stnotes2 varchar,
    stphone1 varchar,
    stphone2 varchar,
    ststate varchar,
    ststorer varchar not null,
    stsusr1 varchar,
    stsusr2 varchar,
    stsusr3 varchar,
    stsusr4 varchar,
    stsusr5 varchar,
    stsusr6 varchar,
    sttype varchar,
    stwhseid varchar not null,
    stzip varchar,
    primary key (ststorer, stwhseid)
);
create table if not exists chpsku (
    skcost varchar,
    skdescr varchar,
    skflag varchar,
    sknotes1 varchar,
    sknotes2 varchar,
    skpackkey varchar,
    skprice varchar,
    sksku varchar not null,
    skstdcube varchar,
    skstdgrosswgt varchar,
    skstdnetwgt varchar,
    skstorer varchar not null,
    sksusr1 varchar,
    sksusr10 varchar,
    sksusr2 varchar,
    sksusr3 varchar,
    sksusr4 varchar,
    sksusr5 varchar,
    sksusr6 varchar,
    sksusr7 varchar,
    sksusr8 varchar,
    sksusr9 varchar,
    sktare varchar,
    primary key (skstorer, sksku)
);
create table if not exists chpreceipt (
    rcflag varchar,
    rccarrier varchar,
    rcexternreceipt varchar,
    rcgrossweig varchar,
    rcnotes varchar,
    rcopenqty varchar,
    rcreceipt varchar not null,
    rcreceiptdate varchar,
    rcstatus varchar,
    rcstorer varchar,
    rctotalvol varchar,
    rctype varchar,
    rcwhseid varchar,
    primary key (rcreceipt)
);
create table if not exists chpreceiptdetail (
    rdflag varchar,
    cube varchar,
    grosswgt varchar,
    lottable01 varchar,
    lottable02 varchar,
    lottable03 varchar,
    lottable04 varchar,
    lottable05 varchar,
    lottable06 varchar,
    lottable07 varchar,
    lottable08 varchar,
    lottable09 varchar,
    lottable10 varchar,
    netwgt varchar,
    rddatereceived varchar,
    rdextreceipt varchar,
    rdextrlineno varchar,
    rdqtyexpected varchar,
    rdreceipt varchar not null,
    rdreceiptlineno varchar not null,
    rdsku varchar,
    rdstatus varchar,
    rdstorer varchar,
    rdwhseid varchar,
    unitprice varchar,
    uom varchar,
    primary key (rdreceipt, rdreceiptlineno)
);
create table if not exists chporders (
    ohorder varchar not null primary key,
    ohwhseid varchar,
    ohstorer varchar,
    ohexternorderkey varchar,
    ohconsignee varchar,
    ohorderdate varchar,
    ohtype varchar,
    ohnotes varchar,
    ohimportado int4 not null default 0,
    ohappid int4,
    ohdtimportacao timestamp
);
create table if not exists chporderdetail (
    odorder varchar not null,
    odorderlineno varchar not null,
    odstorer varchar,
    odsku varchar,
    odqtyordered varchar,
    oduom varchar,
    odunitprice varchar,
    primary key (odorder, odorderlineno)
);
create table if not exists chplotxlocxid (
    ltlot varchar not null,
    ltloc varchar not null,
    ltid varchar not null,
    ltstorer varchar,
    ltsku varchar,
    ltqty varchar,
    ltimportado int4 not null default 0,
    primary key (ltlot, ltloc, ltid)
);

-- The installation's own settings (BLL.Aboutjetclass, one row a configuration id): the client id
-- that TelnetoIntegra's licence tokens name.
create table if not exists aboutjetclass (
    id int4 primary key
);
alter table aboutjetclass add column if not exists urlwsimpressao varchar;
alter table aboutjetclass add column if not exists idclientetelnetointegra int4;
-- The integrator's hash that e-frete knows the installation by (IntegracaoValePedagio.EFrete2/EFrete3).
alter table aboutjetclass add column if not exists efretehash varchar;
-- The files exchanged with a risk manager for a document (BLL.ArquivoGerenciadoraRisco; Apisul).
create table if not exists arquivogerenciadorarisco (
    sequencia int4 primary key,
    grupodocumentoorigem int4,
    empresadocumentoorigem int4,
    filialdocumentoorigem int4,
    unidadedocumentoorigem int4,
    diferenciadornumerodocumentoorigem int4,
    seriedocumentoorigem int4,
    numerosequenciadocumentoorigem int4,
    tipoarquivo int4,
    operacao int4,
    dtinc timestamp,
    arquivoenvio text,
    arquivoretorno text
);

-- A vehicle's route plan (rotograma) registered at a risk manager (BLL.Rotograma_GerenciadoraRisco),
-- and the plan a request follows (BLL.GerenciamentoRisco.SelectGerenciamentoRiscoTrajeto).
create table if not exists rotograma_gerenciadorarisco (
    id int4 primary key,
    grupo int4 not null,
    empresa int4 not null,
    veiculo varchar(10),
    sequencia int4 not null,
    idgerenciadorarisco int4 not null,
    codigoexterno varchar,
    dtinc timestamp,
    dtalt timestamp
);
alter table gerenciamentorisco add column if not exists sequenciarotograma int4;

-- NFS-e: service invoices, their files, the parameters the integration reads, the
-- imported return files and the InvoiCy download queue
create table if not exists notafiscalservico (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    situacaonfse int4 not null default 0,
    chaverps varchar,
    chaveacessonfse varchar,
    numerorps varchar,
    numeronfse varchar,
    dataemissaonfse varchar,
    protocolo varchar,
    dataautorizacao varchar,
    codigoretorno varchar,
    descricaoretorno varchar,
    codigoverificacao varchar,
    usuariocancelamento int4,
    motivocancelamento varchar,
    datacancelamento timestamp,
    cancelamentoerrointegracao bool,
    cancelamentomanual bool,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);

create table if not exists notafiscalservico_arquivonfse (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    tipoarquivo int4 not null,
    xmlenvio text,
    dataenvio timestamp,
    xmlretorno text,
    dataretorno timestamp,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo)
);

create table if not exists serie (
    grupo int4 not null,
    empresa int4 not null,
    codigo int4 not null,
    sigla varchar,
    primary key (grupo, empresa, codigo)
);

create table if not exists unidade_parametro (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    tipodocumento int4 not null,
    diferenciadornumeropadrao int4,
    emitirdocumentoeletronico varchar,
    primary key (grupo, empresa, filial, unidade, tipodocumento)
);

create table if not exists filial_parametro (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    parametro int4 not null,
    chavecomunicacaonfse varchar,
    codigoemitenteg2ka int4,
    primary key (grupo, empresa, filial, parametro)
);
alter table cadastro_vinculo_parametro add column if not exists chavecomunicacaonotafiscaleletronicaservico varchar;
alter table filial add column if not exists diretorioretornonfse varchar;

create table if not exists xmlimportado (
    sequencia bigserial primary key,
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    operacao int4 not null,
    tipodocumento int4 not null,
    versaolayout varchar,
    nomearquivo varchar,
    conteudo text not null,
    dataimportacao timestamp
);

create table if not exists manutencao.filaimportacaoxmlnfsemigrate (
    id int8 primary key,
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    situacao int4 not null default 1,
    dtinicial timestamp,
    dtfinal timestamp,
    protocoloconsultaretorno varchar,
    protocoloconsultaretornocontinua varchar,
    dtprevisaoprotocololiberado varchar,
    dtprevisaoprotocolocontinualiberado varchar,
    mensagemretorno text,
    dtalt timestamp
);

create table if not exists manutencao.filaimportacaoxmlnfsemigrate_retws (
    id int8 primary key,
    idfilaimportxmlnfsemig int8 not null,
    operacao int4 not null,
    complemento varchar,
    xmlretorno text,
    dtinc timestamp,
    dtalt timestamp
);

create table if not exists manutencao.filaimportacaoxmlnfsemigrate_xml (
    id bigserial primary key,
    idfilaimportxmlnfsemig int8 not null,
    xml text not null,
    dtinc timestamp not null default now()
);

-- keeps a document downloaded for a queue entry (its XML in Base64); erro and the reason when
-- the entry does not exist or the text is not Base64 of UTF-8 XML
create or replace function manutencao.fnc_filaimportacaoxmlnfsemigratexmlprocessar(pid int8, pdocxml text)
returns table (erro bool, mensagem text) language plpgsql as $$
declare
    vxml text;
begin
    if not exists (select 1 from manutencao.filaimportacaoxmlnfsemigrate f where f.id = pid) then
        return query select true, 'Registro de solicitação de importação ' || pid || ' não encontrado.';
        return;
    end if;
    begin
        vxml := convert_from(decode(pdocxml, 'base64'), 'UTF8');
        perform xmlparse(document vxml);
    exception when others then
        return query select true, sqlerrm;
        return;
    end;
    insert into manutencao.filaimportacaoxmlnfsemigrate_xml (idfilaimportxmlnfsemig, xml) values (pid, vxml);
    return query select false, null::text;
end $$;

-- The print queue of the print service (VelmeVel, Services.FennoNia): queue entries of a service,
-- their documents (with the report and parameters each prints with), the print log, the reports
-- and their uploaded files, and the paper types.
create table if not exists arquivo.filaimpressao (
    id bigserial primary key,
    nomeservico varchar not null,
    tipoarquivoimpressao int4 not null default 1,
    tempopadraoprocessamento int4,
    situacao int4 not null default 0,
    nomeimpressora varchar,
    nomecomputador varchar,
    versaoservico varchar,
    dtinc timestamp not null default localtimestamp,
    dtalt timestamp
);
create table if not exists arquivo.filaimpressao_documento (
    id bigserial primary key,
    idfilaimpressao int8 not null,
    tipodocumento int4,
    grupo int4,
    empresa int4,
    filial int4,
    unidade int4,
    cnpjcpfcodigo varchar,
    diferenciadornumero int4,
    serie int4,
    numerosequencia int4,
    numeroseparacao int4,
    usuario int4 not null default 0,
    emissaoeletronica int4 not null default 0,
    dtemissao timestamp,
    chaveacesso varchar,
    sequenciaautomatico int4,
    idrelatorio int8,
    idarquivobinario int8,
    sequenciapallet int4,
    validado int4,
    situacao int4 not null default 0,
    nomeimpressora varchar,
    nomecomputador varchar,
    versaoservico varchar,
    dtalt timestamp
);
create table if not exists arquivo.filaimpressao_parametro (
    id bigserial primary key,
    idfilaimpressao int8 not null,
    idfilaimpressaodocumento int8 not null,
    nome varchar not null,
    valor varchar
);
create table if not exists arquivo.filaimpressao_log (
    id bigserial primary key,
    idfilaimpressao int8 not null,
    idfilaimpressaodocumento int8 not null default 0,
    mensagem varchar,
    nomecomputador varchar,
    dtinc timestamp not null default localtimestamp
);
create table if not exists arquivo.relatorio (
    id bigserial primary key,
    nomerelatorio varchar,
    tipoarquivoimpressao int4 not null default 1,
    tipopapelimpressora int4
);
create table if not exists arquivo.relatorio_upload (
    id int8 primary key,
    autorformulario int4,
    nomeformulario varchar,
    query varchar,
    conteudoarquivo bytea
);
create table if not exists arquivo.tipopapelimpressora (
    id int4 primary key,
    descricao varchar,
    customizado int4 not null default 0,
    altura int4 not null default 0,
    largura int4 not null default 0
);
alter table arquivo.arquivobinario add column if not exists id bigserial;
alter table arquivo.arquivobinario add column if not exists cnpjcpfcodigo varchar;
alter table arquivo.arquivobinario add column if not exists dtemissao timestamp;
alter table arquivo.arquivobinario add column if not exists idfilaimpressaodocumento int8;
alter table arquivo.arquivobinario add column if not exists sequenciaautomatico int4;

-- Report files kept by folder and name (Documento.DownloadRPT).
create table if not exists relatorio (
    diretorio varchar not null,
    nome varchar not null,
    arquivo bytea,
    dtmodificacaoarquivo timestamp,
    primary key (diretorio, nome)
);

-- The print form of each unit per document kind, and the unit's printers per document type.
create table if not exists ixlanor.conhecimento_parametro (grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null, primary key (grupo, empresa, filial, unidade));
create table if not exists ixlanor.manifesto_parametro (grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null, primary key (grupo, empresa, filial, unidade));
create table if not exists ixlanor.manifestoeletronico_parametro (grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null, primary key (grupo, empresa, filial, unidade));
create table if not exists ixlanor.notafiscalservico_parametro (grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null, primary key (grupo, empresa, filial, unidade));
create table if not exists ixlanor.pagamentoeletronicofrete_parametro (grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null, primary key (grupo, empresa, filial, unidade));
create table if not exists ixlanor.afretamento_parametro (grupo int4 not null, empresa int4 not null, filial int4 not null, unidade int4 not null, primary key (grupo, empresa, filial, unidade));
alter table ixlanor.conhecimento_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.conhecimento_parametro add column if not exists autorformulario int4;
alter table ixlanor.manifesto_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.manifesto_parametro add column if not exists autorformulario int4;
alter table ixlanor.manifestoeletronico_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.manifestoeletronico_parametro add column if not exists autorformulario int4;
alter table ixlanor.notafiscalservico_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.notafiscalservico_parametro add column if not exists autorformulario int4;
alter table ixlanor.pagamentoeletronicofrete_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.pagamentoeletronicofrete_parametro add column if not exists autorformulario int4;
alter table ixlanor.afretamento_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.afretamento_parametro add column if not exists autorformulario int4;
alter table ixlanor.valepedagio_parametro add column if not exists nomeformulario varchar;
alter table ixlanor.valepedagio_parametro add column if not exists autorformulario int4;
create table if not exists unidade (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    codigo int4 not null,
    ativo int4 not null default 1,
    primary key (grupo, empresa, filial, codigo)
);
create table if not exists unidade_parametro (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    tipodocumento int4 not null,
    primary key (grupo, empresa, filial, unidade, tipodocumento)
);
alter table unidade_parametro add column if not exists nomeformulario varchar;
alter table unidade_parametro add column if not exists nomeformulariodocumentoeletronico varchar;
alter table unidade_parametro add column if not exists nomeformulariopef varchar;
alter table unidade_parametro add column if not exists nomeimpressoradocumento varchar;
alter table unidade_parametro add column if not exists nomeimpressoradocumentoeletronico varchar;
alter table unidade_parametro add column if not exists orientacaoformulariodocumentoeletronico int4 not null default 0;
alter table unidade_parametro add column if not exists orientacaopapel int4 not null default 0;
alter table unidade_parametro add column if not exists orientacaopapelpef int4 not null default 0;

-- The documents that print automatically (state 1 waiting, 2 printed) and their issue data.
create table if not exists afretamento (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    numero int4 not null,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, numero)
);
create table if not exists manifestoeletronico (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);
create table if not exists notafiscalservico (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numero int4 not null,
    primary key (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero)
);
create table if not exists wms_fila (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    numero int4 not null,
    primary key (grupo, empresa, filial, unidade, numero)
);
alter table afretamento add column if not exists cnpjcpfcodigoveiculo varchar;
alter table afretamento add column if not exists usuarioemissor int4;
alter table afretamento add column if not exists dtemissao timestamp;
alter table afretamento add column if not exists afretamentoimpressaautomatica int4;
alter table manifestoeletronico add column if not exists qrcodemdfe varchar;
alter table manifestoeletronico add column if not exists codigousuario int4;
alter table manifestoeletronico add column if not exists dtemissao timestamp;
alter table manifestoeletronico add column if not exists manifestoeletronicoimpressaautomatica int4;
alter table notafiscalservico add column if not exists cnpjcpfcodigo varchar;
alter table notafiscalservico add column if not exists codigousuario int4;
alter table notafiscalservico add column if not exists emissaoeletronica int4 not null default 0;
alter table notafiscalservico add column if not exists dtemissao timestamp;
alter table notafiscalservico add column if not exists notafiscalservicoimpressaautomatica int4;
alter table conhecimento add column if not exists cnpjcpfcodigopagadorfrete varchar;
alter table conhecimento add column if not exists codigousuario int4;
alter table conhecimento add column if not exists emissaoeletronica int4 not null default 0;
alter table conhecimento add column if not exists conhecimentoimpressaautomatica int4;
alter table manifesto add column if not exists manifestoimpressaautomatica int4;
alter table notafiscalsaida add column if not exists emissaoeletronica int4 not null default 0;
alter table notafiscalsaida add column if not exists dtemissao timestamp;
alter table notafiscalsaida add column if not exists notafiscalsaidaimpressaautomatica int4;
alter table pagamentoeletronicofrete add column if not exists codigousuario int4;
alter table pagamentoeletronicofrete add column if not exists dtemissao timestamp;
alter table pagamentoeletronicofrete add column if not exists pagamentoeletronicofreteimpressaautomatica int4;
alter table valepedagio add column if not exists usuarioemissor int4;
alter table valepedagio add column if not exists integracaoadministradora int4;
alter table wms_fila add column if not exists cnpjcpfcodigoclientewms varchar;
alter table wms_fila add column if not exists diferenciadornumerosip int4;
alter table wms_fila add column if not exists numeroseparacaosip int4;
alter table wms_fila add column if not exists sequenciapallet int4;
alter table wms_fila add column if not exists usuarioexecutor int4;
alter table wms_fila add column if not exists validado int4;
alter table wms_fila add column if not exists dtinc timestamp;
alter table wms_fila add column if not exists impressaautomatica int4;
create table if not exists cadastro_vinculo_wms (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    cnpjcpfcodigo varchar not null,
    tipodocumento int4 not null,
    nomeimpressoraetiquetaseparacaovolume varchar,
    nomeformularioetiquetaseparacaovolume varchar,
    primary key (grupo, empresa, filial, unidade, cnpjcpfcodigo, tipodocumento)
);
create table if not exists wms_configuracaoetiqueta (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    unidade int4 not null,
    nomeimpressoraetiquetaseparacaovolume varchar,
    nomeformularioetiquetaseparacaovolume varchar,
    primary key (grupo, empresa, filial, unidade)
);

-- The queue entry of a print service to work on: pIdFilaImpressao, or its first pending entry
-- when 0; its documents as JSON (the fields of Types.Arquivo.FilaImpressao_Documento) and the
-- next pending entry of the service. No row when the service has nothing pending; an error row
-- when the entry asked for is not pending for that service.
create or replace function arquivo.fnc_filaimpressao_buscadocumentoporservico(pnomeservico varchar, pidfilaimpressao int8)
returns table (id int8, erro boolean, mensagem varchar, documentosjson text, tipoarquivoimpressao int4, tempopadraoprocessamento int4, idproximoregistrofila int8)
language plpgsql as $$
declare
    vfila arquivo.filaimpressao%rowtype;
begin
    select f.* into vfila from arquivo.filaimpressao f
     where f.nomeservico = pnomeservico and f.situacao = 0 and (coalesce(pidfilaimpressao, 0) = 0 or f.id = pidfilaimpressao)
     order by f.id limit 1;
    if not found then
        if coalesce(pidfilaimpressao, 0) <> 0 then
            return query select pidfilaimpressao, true, ('Fila de impressão ' || pidfilaimpressao || ' não está pendente para o serviço ' || pnomeservico)::varchar,
                null::text, 1, null::int4, null::int8;
        end if;
        return;
    end if;
    return query
    select vfila.id, false, null::varchar,
           (select json_agg(json_build_object('id', d.id, 'idFilaImpressao', d.idfilaimpressao, 'TipoDocumento', d.tipodocumento, 'Grupo', d.grupo,
                   'Empresa', d.empresa, 'Filial', d.filial, 'Unidade', d.unidade, 'CnpjCpfCodigo', d.cnpjcpfcodigo, 'DiferenciadorNumero', d.diferenciadornumero,
                   'Serie', d.serie, 'NumeroSequencia', d.numerosequencia, 'NumeroSeparacao', d.numeroseparacao, 'Usuario', d.usuario,
                   'EmissaoEletronica', d.emissaoeletronica, 'DtEmissao', to_char(d.dtemissao, 'YYYY-MM-DD"T"HH24:MI:SS'), 'ChaveAcesso', d.chaveacesso,
                   'SequenciaAutomatico', d.sequenciaautomatico, 'idRelatorio', d.idrelatorio, 'idArquivobinario', d.idarquivobinario,
                   'SequenciaPallet', d.sequenciapallet, 'validado', d.validado) order by d.id)::text
              from arquivo.filaimpressao_documento d where d.idfilaimpressao = vfila.id and d.situacao = 0),
           vfila.tipoarquivoimpressao, vfila.tempopadraoprocessamento,
           (select f.id from arquivo.filaimpressao f where f.nomeservico = pnomeservico and f.situacao = 0 and f.id > vfila.id order by f.id limit 1);
end;
$$;

-- Sets the situation of a queue document (with the printer, computer and service version);
-- the entry takes the same situation once none of its documents is pending.
create or replace function arquivo.fnc_filaimpressao_marcadocumentoimpresso(pidfilaimpressao int8, pidfilaimpressaodocumento int8, psituacao int4,
    pnomeimpressora varchar, pnomecomputador varchar, pversaoservico varchar)
returns table (erro boolean, mensagem varchar)
language plpgsql as $$
begin
    update arquivo.filaimpressao_documento d set situacao = psituacao, nomeimpressora = coalesce(pnomeimpressora, d.nomeimpressora),
           nomecomputador = coalesce(pnomecomputador, d.nomecomputador), versaoservico = coalesce(pversaoservico, d.versaoservico), dtalt = localtimestamp
     where d.idfilaimpressao = pidfilaimpressao and d.id = pidfilaimpressaodocumento;
    if not found then
        return query select true, ('Documento ' || pidfilaimpressaodocumento || ' não encontrado na fila de impressão ' || pidfilaimpressao)::varchar;
        return;
    end if;
    update arquivo.filaimpressao f set situacao = psituacao, nomeimpressora = coalesce(pnomeimpressora, f.nomeimpressora),
           nomecomputador = coalesce(pnomecomputador, f.nomecomputador), versaoservico = coalesce(pversaoservico, f.versaoservico), dtalt = localtimestamp
     where f.id = pidfilaimpressao
       and not exists (select 1 from arquivo.filaimpressao_documento d where d.idfilaimpressao = f.id and d.situacao = 0);
    return query select false, null::varchar;
end;
$$;

-- DrateVioVirtual2 (NF-e, CT-e, MDF-e): what Services.DrateVioVirtual2.Configuracao loads.
-- The state's web-service addresses by document type and service; the layout version is text ("4.00").
alter table estado_parametrodocumentoeletronico add column if not exists tipodocumento int4;
alter table estado_parametrodocumentoeletronico alter column versaolayout type varchar using versaolayout::varchar;
create table if not exists estado_configuracao (
    pais varchar not null,
    uf varchar(2) not null,
    compactararquivolotenfe int4,
    primary key (pais, uf)
);
create table if not exists servicovirtualcontingencia_servico (
    codigo varchar not null,
    tipodocumento int4 not null,
    servicodocumentoeletronico int4 not null,
    urlwebservicedocumentoeletronicohomologacao varchar,
    urlwebservicedocumentoeletronicoproducao varchar,
    primary key (codigo, tipodocumento, servicodocumentoeletronico)
);
create table if not exists desacordoprestacaoservico (
    sequencia int4 primary key,
    chaveacesso varchar
);
alter table documentoeletronicolote add column if not exists unidade int4;
alter table documentoeletronicolote add column if not exists servicovirtualcontingencia varchar;
alter table documentoeletronicolote add column if not exists dtinc timestamp;
alter table documentoeletronicolote add column if not exists numerosequenciadocumento int4, add column if not exists codigosituacaodocumentotransmitido int4;
alter table documentoeletronicocontingencia add column if not exists dt_inc timestamp;
alter table conhecimento add column if not exists ufemissorcte varchar(2);
alter table conhecimento add column if not exists ambienteemissaocte int4;
alter table conhecimento add column if not exists numerolotecte int8, add column if not exists qrcodecte varchar;
alter table notafiscalsaida add column if not exists ufemissornfe varchar(2);
alter table notafiscalsaida add column if not exists ambienteemissaonfe int4;
alter table notafiscalsaida add column if not exists numerolotenfe int8;
alter table manifestoeletronico add column if not exists ufemissormdfe varchar(2);
alter table manifestoeletronico add column if not exists ambienteemissaomdfe int4;
alter table manifestoeletronico add column if not exists chaveacessomdfe varchar;
alter table unidade_parametro add column if not exists contingenciadocumentoeletronico int4 not null default 2;
alter table unidade_parametro add column if not exists modalidadecontingenciaproducao int4;
alter table filial_parametro add column if not exists emitirmanifestacaodestinatario int4;
alter table ixlanor.manifestoeletronico_parametro add column if not exists contingenciadocumentoeletronico int4 not null default 2;
alter table ixlanor.manifestoeletronico_parametro add column if not exists modalidadecontingencia int4;
alter table ixlanor.manifestoeletronico_parametro add column if not exists diferenciadornumeropadrao int4;
alter table ixlanor.manifestoeletronico_parametro add column if not exists emitirdocumentoeletronico int4;

-- EFD-Reinf (Services.EFDReinf, BLL.Reinf): the declaration's and its events' columns, the data of
-- each kind of event, the return codes of the authority and the software house (R-1000).
alter table estado_parametrodocumentoeletronico alter column versaolayout type varchar using versaolayout::varchar;
alter table ixlanor.reinf_declaracao add column if not exists tipoambiente int4;
alter table ixlanor.reinf_declaracao add column if not exists nrinsc varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists situacaoevento int4;
alter table ixlanor.reinf_declaracao_evento add column if not exists tipoambiente int4;
alter table ixlanor.reinf_declaracao_evento add column if not exists tpinsc varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists indretif varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists nrreciboevento varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists nrreciboretif varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists nrinsccontribuinte varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists perapur varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists procemi varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists verproc varchar;
alter table ixlanor.reinf_declaracao_evento add column if not exists idevento varchar;
create table if not exists ixlanor.reinf_declaracao_evento_r1000 (
    idreinfdeclaracaoevento int8 primary key,
    classificacaotributaria varchar,
    cpfctt varchar,
    emailctt varchar,
    fonefixoctt varchar,
    fonecelctt varchar,
    nomectt varchar,
    operacao varchar,
    situacaopj int4,
    perfimvalid varchar,
    perinivalid varchar,
    indescrituracao varchar,
    indacordoisenmulta varchar,
    inddesoneracao varchar
);
create table if not exists ixlanor.reinf_declaracao_evento_r2010 (
    idreinfdeclaracaoevento int8 primary key,
    cnpjprestador varchar,
    tpinscestab varchar,
    indobra varchar,
    indcprb varchar,
    nrinscestab varchar,
    vlrtotalbaseret numeric(15,2),
    vlrtotalbruto numeric(15,2),
    vlrtotalnretprinc numeric(15,2),
    vlrtotalnretadic numeric(15,2),
    vlrtotalretprinc numeric(15,2),
    vlrtotalretadic numeric(15,2)
);
create table if not exists ixlanor.reinf_declaracao_evento_r2020 (
    idreinfdeclaracaoevento int8 primary key,
    tpinsctomador varchar,
    tpinscestabprest varchar,
    indobra varchar,
    nrinsctomador varchar,
    nrinscestabprest varchar,
    vlrtotalbaseret numeric(15,2),
    vlrtotalbruto numeric(15,2),
    vlrtotalnretprinc numeric(15,2),
    vlrtotalnretadic numeric(15,2),
    vlrtotalretprinc numeric(15,2),
    vlrtotalretadic numeric(15,2)
);
create table if not exists ixlanor.reinf_declaracao_evento_r2060 (
    idreinfdeclaracaoevento int8 primary key,
    nrinscestab varchar,
    vlrrecbrutatotal numeric(15,2),
    vlrcpapurtotal numeric(15,2),
    vlrcprbsusptotal numeric(15,2),
    tpinscestab int4
);
create table if not exists ixlanor.reinf_declaracao_evento_r9000 (
    idreinfdeclaracaoevento int8 primary key,
    nrrecevt varchar,
    tpevento varchar,
    perapur varchar
);
create table if not exists ixlanor.reinf_declaracao_evento_r2099 (
    idreinfdeclaracaoeventor2099 int8 primary key,
    idreinfdeclaracaoevento int8,
    comsemmovto varchar,
    cpfresp varchar,
    email varchar,
    telefone varchar,
    evtcomprod varchar,
    evtservpr varchar,
    evtservtm varchar,
    evtassdesprec varchar,
    evtassdesprep varchar,
    evtcprb varchar,
    nmresp varchar
);
create table if not exists ixlanor.reinf_declaracao_evento_nfs (
    idreinfdeclaracaoeventonfs int8 primary key,
    idreinfdeclaracaoevento int8,
    obs varchar,
    seriedocto varchar,
    numdocto varchar,
    vlrbruto numeric(15,2),
    dtemissaonf timestamp
);
create table if not exists ixlanor.reinf_declaracao_evento_nfs_tiposervico (
    idreinfdeclaracaoeventonfstiposervico int8 primary key,
    idreinfdeclaracaoeventonfs int8,
    tiposervico varchar,
    vlradicional numeric(15,2),
    vlrbaseret numeric(15,2),
    vlrretencao numeric(15,2),
    vlrservicos15 numeric(15,2),
    vlrservicos20 numeric(15,2),
    vlrservicos25 numeric(15,2),
    vlrnretprinc numeric(15,2),
    vlrnretadic numeric(15,2),
    vlrretsub numeric(15,2)
);
create table if not exists ixlanor.reinf_declaracao_evento_atividade_economica (
    idreinfdeclaracaoeventoatividade int8 primary key,
    idreinfdeclaracaoevento int8,
    vlrcprbapur numeric(15,2),
    vlrrecbrutaatividade numeric(15,2),
    vlradicrecbruta numeric(15,2),
    vlrbccprb numeric(15,2),
    vlrexcrecbruta numeric(15,2),
    codatividadeeconomica varchar
);
create table if not exists ixlanor.reinf_declaracao_evento_ajuste (
    idreinfdeclaracaoeventoajuste int8 primary key,
    idreinfdeclaracaoeventoatividade int8,
    vlrajuste numeric(15,2),
    descajuste varchar,
    dtajuste timestamp,
    tpajuste varchar,
    codajuste varchar
);
create table if not exists documentoeletronicoretorno (
    empresa int4 not null,
    codigoretorno int4 not null,
    codigostatuslote int4,
    codigostatusdocumento int4,
    primary key (empresa, codigoretorno)
);
create table if not exists aboutvalsalio (
    id int4 primary key,
    cnpjsoftwarehousereinf varchar,
    razaosocialshreinf varchar,
    nomecontatoshreinf varchar,
    telefonecontatoshreinf varchar,
    emailcontatoshreinf varchar
);
alter table documentoeletronicolote_ocorrencia add column if not exists codigoretorno varchar;
alter table documentoeletronicolote_ocorrencia add column if not exists descricaoretorno varchar;
-- Apisul (freight payment): an instalment's situation as its administrator reports it and the internal one
-- (BLL.PEF.Parcela.AtualizaSituacao), and the day an account payable was paid (BLL.ContaAPagar.PefPago).
alter table pagamentoeletronicofrete_parcela add column if not exists situacaointerna int4;
alter table pagamentoeletronicofrete_parcela add column if not exists situacaoadministradora varchar;
alter table pagamentoeletronicofrete_parcela add column if not exists dtpagamento timestamp;
alter table contaapagar add column if not exists dtpagamento timestamp;

-- e-frete: the notes to the accredited party of a freight contract (ObservacoesAoCredenciado), in their order
create table if not exists pagamentoeletronicofrete_observacaocredenciado (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    item int4 not null,
    conteudo varchar(500),
    primary key (grupo, empresa, sequencia, item)
);

create or replace function fnc_pef_select_observacoes_credenciado(pgrupo int4, pempresa int4, psequencia int8)
returns table (erro boolean, conteudo varchar) language plpgsql as $$
begin
    if not exists (select 1 from pagamentoeletronicofrete p where p.grupo = pgrupo and p.empresa = pempresa and p.sequencia = psequencia) then
        return query select true, ('Contrato de frete ' || psequencia || ' não encontrado.')::varchar;
        return;
    end if;
    return query select false, o.conteudo from pagamentoeletronicofrete_observacaocredenciado o
                  where o.grupo = pgrupo and o.empresa = pempresa and o.sequencia = psequencia order by o.item;
end
$$;

-- Risk managers (SolriRa): the manifests a user marks to send (manifesto.usuariomark),
-- the layout of a company's configuration, and the pre-requests of a trip
-- (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco).
alter table manifesto add column if not exists usuariomark int4;
alter table gerenciadorarisco_configuracao add column if not exists versaolayout int4;
create table if not exists manutencao.gerardocumentoautomatico_pregerenciamentorisco (
    id int8 primary key,
    grupo int4 not null,
    empresa int4 not null,
    idgerenciadorarisco int4 not null,
    numeropregerenciamentorisco varchar(50),
    situacao int4,
    descricaorespostaenvio varchar,
    dtrespostaenvio timestamp,
    dtcancelamento timestamp,
    sequenciagrcancelou int8,
    sequenciagrutilizado int4,
    dtalt timestamp,
    dtinc timestamp
);
alter table documentoeletronicolote add column if not exists digestvalueenvio varchar;
alter table manifestoeletronico add column if not exists ixlanor int4;
-- The XML of each document of a batch: as generated for sending, or the authority's answer about it.
create table if not exists xmldocumentoeletronicolote_documento (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    sequencia int4 not null,
    filialdocumento int4,
    unidadedocumento int4,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento int4,
    seriedocumento int4,
    numerosequenciadocumento int4,
    dtemissaodocumento timestamp,
    xmldocumento text,
    primary key (grupo, empresa, uf, tipodocumento, numerolote, sequencia)
);
create table if not exists documentoeletronicolote_documentoqrcode (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    numerolote int8 not null,
    sequencia int4 not null,
    qrcode bytea,
    dtinc timestamp,
    primary key (grupo, empresa, uf, tipodocumento, numerolote, sequencia)
);
-- The numbers voided at the authority (BLL.DrateVioVirtual2.NFe.Retorno.RetornoInutilizacao).
create table if not exists documentoeletronicoinutilizacao (
    id serial primary key,
    grupo int4 not null,
    empresa int4 not null,
    filial int4,
    unidade int4,
    uf varchar(2),
    tipodocumento int4 not null,
    diferenciadornumero int4,
    serie int4,
    numeroinicial int4,
    numerofinal int4,
    codigousuario int4,
    justificativa varchar,
    codigostatusresposta int4,
    descricaostatusresposta varchar,
    numeroprotocolo varchar,
    xmlenvio text,
    xmlretorno text,
    dtinc timestamp
);
alter table documentoeletronicolote_documento add column if not exists numeroprotocolo int8;
-- Cancellations of electronic documents and the XML of each cancellation event.
create table if not exists documentoeletronicocancelamento (
    grupo int4 not null,
    empresa int4 not null,
    uf varchar(2) not null,
    tipodocumento int4 not null,
    sequencia int4 not null,
    filialdocumento int4,
    unidadedocumento int4,
    cnpjcpfcodigoemissordocumento varchar,
    diferenciadornumerodocumento int4,
    seriedocumento int4,
    numerosequenciadocumento int4,
    justificativa varchar,
    numeroprotocolo int8,
    codigostatusresposta int4,
    descricaostatusresposta varchar,
    dtprocessamento timestamp,
    ambienteemissao int4,
    usuario int4,
    xmlenvio text,
    xmlretornoprocessamento text,
    primary key (grupo, empresa, uf, tipodocumento, sequencia)
);
create table if not exists xmldocumentoeletronicocancelamento (
    id serial primary key,
    idevento varchar,
    dhevento timestamp,
    xmlenvio text,
    xmlretorno text,
    dtinc timestamp
);
alter table notafiscalsaida add column if not exists cancelado boolean not null default false;

-- MD-e (DrateVioVirtual2.MDe): the NF-e addressed to a branch as the authority reports them
-- (consNFeDest), one row per access key with its NSU, issuer, values and situations; a user marks
-- rows for download (downloadNFe), and the downloaded XML goes to xmldocumentoeletronico.
create table if not exists manifestacaodestinatario (
    grupo int4 not null,
    empresa int4 not null,
    filial int4 not null,
    chaveacesso varchar(44) not null,
    sequencia serial,
    nsu int8,
    cnpjcpfemitente varchar,
    nomeemitente varchar,
    inscricaoestadualemitente varchar,
    dtemissao date,
    tiponf int4,
    valornf numeric(15,2),
    situacaonfe int4,
    situacaomanifestacao int4,
    usuariomarcadownload int4,
    dtdownload timestamp,
    primary key (grupo, empresa, filial, chaveacesso)
);
alter table filial_parametro add column if not exists ibuscarmdedocumentoemitidoconta int4;

-- The administrator's own code for the contract's operation (e-frete's CodigoIdentificacaoOperacao), kept from its answer
-- and sent back by the later calls (cancel, close, payments, trips).
alter table pagamentoeletronicofrete add column if not exists numerociotadministradorapef varchar;

-- Raster's pre-requests (Services.SolriRa.Raster): the vehicles and driver of a pre-request, the
-- manager's alerts on it and what each alert makes it take, and the XML exchanged for it; the
-- file types an account sends with a record, and the files attached to a record (its table and key).
alter table manutencao.gerardocumentoautomatico_pregerenciamentorisco add column if not exists veiculo varchar(10);
alter table manutencao.gerardocumentoautomatico_pregerenciamentorisco add column if not exists carreta1 varchar(10);
alter table manutencao.gerardocumentoautomatico_pregerenciamentorisco add column if not exists carreta2 varchar(10);
alter table manutencao.gerardocumentoautomatico_pregerenciamentorisco add column if not exists carreta3 varchar(10);
alter table manutencao.gerardocumentoautomatico_pregerenciamentorisco add column if not exists motorista varchar(20);
alter table manutencao.gerardocumentoautomatico_pregerenciamentorisco add column if not exists codigousuario int4;
create table if not exists manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso (
    id int4 primary key,
    idpregerenciamentorisco int8 not null,
    idgerenciadorariscoalerta int8 not null,
    acao int4 not null,
    dtinc timestamp not null
);
create table if not exists manutencao.gerardocumentoautomatico_pregerenciamentorisco_xml (
    id int4 primary key,
    idpregerenciamentorisco int8,
    operacao int4,
    complemento varchar(100),
    xmlenvio text,
    xmlretorno text,
    mensagemretornodetalhada text,
    dtinc timestamp,
    dtalt timestamp
);
create table if not exists gerenciadorarisco_alerta (
    id int4 primary key,
    idgerenciadorarisco int4 not null,
    codigoexterno varchar(50) not null,
    descricao varchar,
    acaopregerenciamentorisco int4 not null,
    dtinc timestamp not null
);
create table if not exists gerenciadorarisco_configuracaoenvioanexos (
    idcontagerenciadorarisco int8 not null,
    idtipoarquivobinario int8 not null,
    primary key (idcontagerenciadorarisco, idtipoarquivobinario)
);
alter table arquivo.arquivobinario add column if not exists tabela varchar(50);
alter table arquivo.arquivobinario add column if not exists chave varchar(50);
alter table arquivo.arquivobinario add column if not exists nomearquivo varchar;
alter table arquivo.arquivobinario add column if not exists extensao varchar(10);
alter table arquivo.arquivobinario add column if not exists observacao varchar;
-- The contacts of a person of the register, the personal references of a driver at OpenTech
-- (BLL.SolriRa.OpenTech.CadastroMotorista).
create table if not exists cadastro_contato (
    codigo varchar(20) not null,
    item int4 not null,
    nome varchar(200),
    relacionamento varchar(100),
    dddfone varchar(5),
    fonesemddd varchar(20),
    dddcelular varchar(5),
    celularsemddd varchar(20),
    primary key (codigo, item)
);

-- PEF contract: what the administrators' integrations read of it (BLL.PEF.ContratoFrete.Carregar):
-- its options, route, trailer owners, payer and payee of the advance, documents (with their
-- invoices), manifests and freight additions/deductions.
alter table pagamentoeletronicofrete add column if not exists bloquearnaoequiparado int4;
alter table pagamentoeletronicofrete add column if not exists cargadestinacaocomercial int2;
alter table pagamentoeletronicofrete add column if not exists veiculoaltodesempenho int2;
alter table pagamentoeletronicofrete add column if not exists efreteemissaogratuita int4;
alter table pagamentoeletronicofrete add column if not exists enviarcomposicaoadministradora int4;
alter table pagamentoeletronicofrete add column if not exists cepretorno varchar;
alter table pagamentoeletronicofrete add column if not exists distanciaretorno varchar;
alter table pagamentoeletronicofrete add column if not exists extensaotrajeto varchar;
alter table pagamentoeletronicofrete add column if not exists tipoembalagemefrete varchar;
alter table pagamentoeletronicofrete add column if not exists numerocartaovalepedagio varchar;
alter table pagamentoeletronicofrete add column if not exists proprietariocarreta1 varchar(20);
alter table pagamentoeletronicofrete add column if not exists proprietariocarreta2 varchar(20);
alter table pagamentoeletronicofrete add column if not exists proprietariocarreta3 varchar(20);
alter table pagamentoeletronicofrete add column if not exists pagadorfrete varchar(20);
alter table pagamentoeletronicofrete add column if not exists favorecidoadiantamento varchar(20);
alter table pagamentoeletronicofrete add column if not exists ceporigem varchar;
alter table pagamentoeletronicofrete add column if not exists cidadeorigem varchar;
alter table pagamentoeletronicofrete add column if not exists codigoibgecidadeorigem int4;
alter table pagamentoeletronicofrete add column if not exists uforigem varchar(2);
alter table pagamentoeletronicofrete add column if not exists cepdestino varchar;
alter table pagamentoeletronicofrete add column if not exists cidadedestino varchar;
alter table pagamentoeletronicofrete add column if not exists codigoibgecidadedestino int4;
alter table pagamentoeletronicofrete add column if not exists ufdestino varchar(2);
create table if not exists pagamentoeletronicofrete_documento (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    iddocumento int4 not null,
    tipodocumento int4,
    numerosequenciadocumento varchar,
    seriesigla varchar,
    dtemissaodocumento timestamp,
    naturezamercadoria varchar,
    peso int4,
    quantidade int4,
    valormercadoria numeric,
    valormercadoriaporunidade numeric,
    tipocalculo int4,
    unidademedidamercadoria int4,
    primary key (grupo, empresa, sequencia, iddocumento)
);
create table if not exists pagamentoeletronicofrete_notafiscal (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    iddocumento int4 not null,
    idnotafiscal int4 not null,
    numeronotafiscal int4,
    serienotafiscal varchar,
    dtemissaonotafiscal timestamp,
    codigoomanaturezamercadoria varchar,
    quantidademercadoriaembarque numeric,
    valortotal numeric,
    valormercadoriaporunidade numeric,
    tipocalculo int4,
    unidademedidamercadoria int4,
    tipodocumentocomposicao int4,
    grupocomposicao int4,
    empresacomposicao int4,
    filialcomposicao int4,
    unidadecomposicao int4,
    diferenciadornumerocomposicao int4,
    seriecomposicao int4,
    numerocomposicao int4,
    primary key (grupo, empresa, sequencia, iddocumento, idnotafiscal)
);
create table if not exists pagamentoeletronicofrete_manifesto (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    filial int4 not null,
    unidade int4 not null,
    diferenciadornumero int4 not null,
    serie int4 not null,
    numerosequencia int4 not null,
    tipodocumento int4,
    sequenciacomposicao int4,
    valorbaseinss numeric,
    percinss numeric,
    valorinss numeric,
    valorbaseirrf numeric,
    percirrf numeric,
    valorirrf numeric,
    valorbasesestsenat numeric,
    percsestsenat numeric,
    valorsestsenat numeric,
    primary key (grupo, empresa, sequencia, filial, unidade, diferenciadornumero, serie, numerosequencia)
);
create table if not exists pagamentoeletronicofrete_freteitem (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    iditem int4 not null,
    tipo int4,
    valor numeric,
    primary key (grupo, empresa, sequencia, iditem)
);
-- Where and how the contract pays (destino 'contratado', 'saldo', 'adiantamento') and each instalment ('parcela', idparcelapef).
create table if not exists pagamentoeletronicofrete_informacoespagto (
    grupo int4 not null,
    empresa int4 not null,
    sequencia int8 not null,
    destino varchar(20) not null,
    idparcelapef int4 not null default 0,
    formapagamento int4,
    tipoconta int4,
    banco int4,
    agencia varchar,
    digitoagencia varchar,
    agenciacomdigito varchar,
    conta varchar,
    digitoconta varchar,
    contacomdigito varchar,
    numerocartao varchar,
    primary key (grupo, empresa, sequencia, destino, idparcelapef)
);
