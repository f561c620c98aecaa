-- Tables of Invedit.MDB, the program's database, as the DAL's InfoTabela blocks, DTOs and SQL
-- use them. Keys marked AUTOINCREMENT are generated (read back as @@Identity); the keys of
-- itProjeto, itConfiguracao and itMensagem are given by the program. Columns that the DAL reads
-- as numbers or flags are NOT NULL; texts, bytes and fgPrefixoEstatico may be NULL.

CREATE TABLE adIdioma (
    idIdioma INTEGER PRIMARY KEY AUTOINCREMENT,
    nmIdioma VARCHAR(50),
    nmArqAjuda VARCHAR(255),
    fgAtivo CHAR(1)
);

CREATE TABLE adRotulo (
    idRotulo INTEGER PRIMARY KEY AUTOINCREMENT,
    nmRotulo VARCHAR(255)
);

CREATE TABLE adRotuloIdioma (
    idRotuloIdioma INTEGER PRIMARY KEY AUTOINCREMENT,
    idRotulo INT NOT NULL REFERENCES adRotulo (idRotulo),
    idIdioma INT NOT NULL REFERENCES adIdioma (idIdioma),
    nmRotulo VARCHAR(255),
    dsMensagem VARCHAR(255)
);

CREATE TABLE adUsuario (
    idUsuario INTEGER PRIMARY KEY AUTOINCREMENT,
    nmUsuario VARCHAR(50),
    vlSenha VARCHAR(50),
    fgAdministrador BIT NOT NULL
);

CREATE TABLE adPainel (
    idPainel INTEGER PRIMARY KEY AUTOINCREMENT,
    nmPainel VARCHAR(50),
    nrLinhas SMALLINT NOT NULL,
    nrColunas SMALLINT NOT NULL,
    fgEdita BIT NOT NULL
);

CREATE TABLE adFuncionalidade (
    idFuncionalidade INTEGER PRIMARY KEY AUTOINCREMENT,
    dsFuncionalidade VARCHAR(50)
);

CREATE TABLE itProjeto (
    idProjeto INTEGER PRIMARY KEY,
    nmProjeto VARCHAR(50),
    vlIdentificador INT NOT NULL
);

-- A configuration's number counts within its project.
CREATE TABLE itConfiguracao (
    idConfiguracao INT NOT NULL,
    idProjeto INT NOT NULL REFERENCES itProjeto (idProjeto),
    idPainel INT NOT NULL REFERENCES adPainel (idPainel),
    nmLocalizacao VARCHAR(50),
    nrPrefixo INT NOT NULL,
    dsCorPonto VARCHAR(20),
    dsCorPrefixo VARCHAR(20),
    PRIMARY KEY (idProjeto, idConfiguracao)
);

CREATE TABLE itRoteiro (
    idRoteiro INTEGER PRIMARY KEY AUTOINCREMENT,
    idProjeto INT NOT NULL REFERENCES itProjeto (idProjeto),
    nmRoteiro VARCHAR(50),
    fgModo CHAR(1),
    nrControle INT NOT NULL,
    fgPrefixoEstatico BIT
);

-- A message's number counts within its route and configuration.
CREATE TABLE itMensagem (
    idMensagem INT NOT NULL,
    idRoteiro INT NOT NULL REFERENCES itRoteiro (idRoteiro),
    idConfiguracao INT NOT NULL,
    nrEfeito SMALLINT NOT NULL,
    nrTempoEfeito SMALLINT NOT NULL,
    nrTempoPermanencia DOUBLE NOT NULL,
    fgTipo CHAR(1),
    xmlObjeto MEMO,
    nrScroll SMALLINT NOT NULL,
    btTela BLOB,
    fgInvertido CHAR(1),
    fgPrefixoInvertido CHAR(1),
    fgPrefixo CHAR(1),
    PRIMARY KEY (idRoteiro, idConfiguracao, idMensagem)
);

CREATE TABLE itParada (
    idParada INTEGER PRIMARY KEY AUTOINCREMENT,
    idRoteiro INT NOT NULL REFERENCES itRoteiro (idRoteiro),
    nrOrdem INT NOT NULL,
    dsMensagem VARCHAR(255),
    dsMensagemAudio VARCHAR(255),
    vlArquivoAudio VARCHAR(255),
    dsLocalizacao VARCHAR(255),
    dsDirecao BLOB,
    dsIdioma VARCHAR(50)
);
