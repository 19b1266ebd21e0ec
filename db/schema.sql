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
