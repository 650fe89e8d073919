-- The tables of the Mimelio form archive that 026_eDocument's Mimelio import reads (Server/Mimelio/DAL) from a
-- database of its own (setting eDocument.Server.Mimelio.Database.ConnectionString), with the columns that import
-- reads; types as its SqlParameters give them. Made empty by db/create.sh as database Mimelio.
CREATE TABLE [dbo].[tblKOMMUNE] (
    [vchKomID] [varchar](10) NOT NULL,
    [vchKomNavn] [varchar](50) NULL,
    [vchKomAdr1] [varchar](50) NULL,
    [vchKomAdr2] [varchar](50) NULL,
    [vchKomPostNr] [varchar](50) NULL,
    [vchPostSted] [varchar](50) NULL,
    [vchKomTlf] [varchar](50) NULL,
    [vchKomFaks] [varchar](50) NULL,
    [vchKomEpost] [varchar](50) NULL,
    [vchKomURL] [varchar](100) NULL,
    [vchForside] [varchar](100) NULL,
    [vchKomVpn] [varchar](100) NULL,
    [intKomKatID] [int] NULL,
    [bitisTestKom] [bit] NULL,
    [vchBanner] [varchar](300) NULL,
    CONSTRAINT [PK_tblKOMMUNE] PRIMARY KEY ([vchKomID])
)
CREATE TABLE [dbo].[tblETAT] (
    [intEtatID] [bigint] NOT NULL,
    [vchEtNavn] [varchar](100) NULL,
    [vchEtAdr1] [varchar](50) NULL,
    [vchEtAdr2] [varchar](50) NULL,
    [vchPostNr] [varchar](50) NULL,
    [vchEtPsted] [varchar](50) NULL,
    [vchEtTlf] [varchar](50) NULL,
    [vchEtFaks] [varchar](50) NULL,
    [vchEtEpost] [varchar](50) NULL,
    [vchKomID] [varchar](10) NULL,
    CONSTRAINT [PK_tblETAT] PRIMARY KEY ([intEtatID])
)
CREATE TABLE [dbo].[tblBLANKETT] (
    [intBLKID] [bigint] NOT NULL,
    [vchBLKNr] [varchar](50) NULL,
    [vchBLKNavn] [varchar](200) NULL,
    [intBLKGrpID] [bigint] NULL,
    [vchVersjon] [varchar](50) NULL,
    [vchStatus] [varchar](50) NULL,
    [intRoyaltyID] [bigint] NULL,
    CONSTRAINT [PK_tblBLANKETT] PRIMARY KEY ([intBLKID])
)
CREATE TABLE [dbo].[tblETATBLANKETT] (
    [intEtBLKID] [bigint] NOT NULL,
    [intBLKID] [bigint] NOT NULL,
    [intEtatID] [bigint] NOT NULL,
    CONSTRAINT [PK_tblETATBLANKETT] PRIMARY KEY ([intEtBLKID])
)
