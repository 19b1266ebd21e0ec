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
