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
