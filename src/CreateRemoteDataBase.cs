/*
 * Creates Firebird databases for the application and fills them with their starting schema and
 * rows. CreateUserDataBase builds USERGROUP with an admin login and group. CreateRemoteDB builds a
 * document-storage database on a server, reading every login from USERGROUP so that each user gets
 * its own TYPE_FIELD rows, which means USERGROUP has to exist first. CreateLocalDB builds an
 * embedded variant without logins, permissions or history. CreateDatabasesDB and
 * AddDatabaseToTable keep a registry database, DATABASESDB, of database paths and backup settings.
 * Each creation method queues its SQL in a list and then runs the list in order on one connection,
 * so every CREATE TABLE comes before the inserts and triggers that use that table.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace renlevik
{
    /// <summary>
    /// Tworzy  wymagane bazy danych
    /// </summary>
    public static class CreateRemoteDataBase
    {
        
        /// <summary>
        /// Tworzy bazę danych na serwerze
        /// </summary>
        /// <param name="sServerName">nazwa serwera</param>
        /// <param name="sDatabaseName">nazwa bazy danych</param>
        /// <returns>Czy baza jest utworzona?</returns>
        public static bool CreateRemoteDB(string sServerName, string sDatabaseName)
        {
            // Builds the connection string as server, a colon, then DB.sDirectory followed
            // directly by sDatabaseName, with no separator added, so sDirectory must already end
            // in one. For example, server srv, directory /data/ and name ARCH give
            // Database=srv:/data/ARCH. Dialect=3 makes the single-quoted literals in every
            // statement below string literals, and ServerType=0 selects a server connection. With
            // Pooling=false, the Close call at the end detaches from the server instead of keeping
            // the attachment in a pool. The same string both creates the file and opens it.
            string sNewConnectionStr = " Pooling=false;Dialect=3; Charset=UTF8; Database=" + sServerName + ":" + DB.sDirectory + sDatabaseName + "; Port=" + DB.sPort + "; ServerType=0; User = SYSDBA; Password = " + DB.sPassword + ";";
            int i;
            // Every DDL and seed statement is appended here and runs only after the whole list is
            // built, so the order in this list is the order of execution.
            List<string> lSQLTables = new List<string>();
            FbConnection new_Conn;
            bool bIsCreated;
            // Opened only to read logins, and disposed as soon as the per-login rows are queued.
            DataBase dbUserGroup;
            // Holds only the statement most recently queued; the list, not this variable, is what
            // gets executed.
            string strSQL;
            FbCommand fbCommand = null;

            // An exception from creating the file, reading USERGROUP or running any single
            // statement jumps straight to the catch, and no later statement in the list runs.
            try
            {
                //1. Tworzenie bazy danych
                FbConnection.CreateDatabase(sNewConnectionStr);
                //2. Połączenie a nowa bazą danych i tworzenie tabel
                new_Conn = new FbConnection(sNewConnectionStr);
                // CreateDatabase is a static call that returns no open connection, so a separate
                // connection to the new file runs the queued statements.
                new_Conn.Open();
                //3. Tworzenie tablic
                if (Program.bSign)
                {//wersja z podpisem
                    // With Program.bSign set, BIN gets an extra SIGNED column that defaults to 0.
                    // The same flag later adds ALLOW_SIGN_DELETE to PARAMS and creates
                    // SIGN_HISTORY and SIGN_ATT, so all the signature schema is switched on or off
                    // together.
                    lSQLTables.Add(strSQL = "CREATE TABLE BIN ( ID VARCHAR(15) NOT NULL, SIDE   INTEGER NOT NULL, DATA   BLOB SUB_TYPE 0 SEGMENT SIZE 1024 NOT NULL, SAVED  VARCHAR(5) NOT NULL, EXT    VARCHAR(10) NOT NULL, NAME   VARCHAR(256), SIGNED INTEGER DEFAULT 0, " +
                        "DPI    VARCHAR(16))");
                }
                else
                {
                    // Same BIN layout without SIGNED. ID is VARCHAR(15), and the delete triggers
                    // further down match it against a document's integer ID_FIXED.
                    lSQLTables.Add(strSQL = "CREATE TABLE BIN ( ID VARCHAR(15) NOT NULL, SIDE   INTEGER NOT NULL, DATA   BLOB SUB_TYPE 0 SEGMENT SIZE 1024 NOT NULL, SAVED  VARCHAR(5) NOT NULL, EXT    VARCHAR(10) NOT NULL, NAME   VARCHAR(256), " +
                        "DPI    VARCHAR(16))");
                }

                lSQLTables.Add(strSQL = "CREATE TABLE BINDERS ( ID        INTEGER NOT NULL, NAME      VARCHAR(50) NOT NULL, ICONFILE  VARCHAR(100) NOT NULL, USERNAME  VARCHAR(512), SHELF_ID    VARCHAR(64), POSITION_S  INTEGER, ELEM_TYPE   VARCHAR(32))");
                // Program.bDocShelf changes only the USERNAME text of this first binder and of the
                // first shelf row queued later. ID 1, NAME BINDERS_ITEM1, SHELF_ID SHELF_ITEM1 and
                // POSITION_S 0 are the same in both branches.
                if (!Program.bDocShelf)
                {
                    // BINDERS_ITEM1 points through SHELF_ID to the shelf named SHELF_ITEM1. The
                    // same binder name is also used as a key in PERMISSION and in the TYPE_FIELD
                    // rows, so renaming it means changing every one of those statements.
                    lSQLTables.Add(strSQL = "INSERT INTO BINDERS (ID, NAME, ICONFILE, USERNAME, SHELF_ID, POSITION_S, ELEM_TYPE) VALUES (1, 'BINDERS_ITEM1' , 'segRed', 'ArchiveIT', 'SHELF_ITEM1', 0, 'B')");
                }
                else
                {
                    lSQLTables.Add(strSQL = "INSERT INTO BINDERS (ID, NAME, ICONFILE, USERNAME, SHELF_ID, POSITION_S, ELEM_TYPE) VALUES (1, 'BINDERS_ITEM1' , 'segRed', 'DocSHELF', 'SHELF_ITEM1', 0, 'B')");
                }

                // BIN_SMALL has the same columns as BIN but requires NAME, and it never gets the
                // SIGNED column, even when Program.bSign is set.
                lSQLTables.Add(strSQL = "CREATE TABLE BIN_SMALL ( ID VARCHAR(15) NOT NULL, SIDE   INTEGER NOT NULL, DATA   BLOB SUB_TYPE 0 SEGMENT SIZE 1024 NOT NULL, SAVED  VARCHAR(5) NOT NULL, EXT    VARCHAR(10) NOT NULL, NAME   VARCHAR(256) NOT NULL, " +
                    "DPI    VARCHAR(16))");
                // Seeded below with one row for each of 13 CONTRAHENTS columns, every column
                // except OWNER and LOGO. Visibility is stored as the text 'true' and width as 100.
                lSQLTables.Add(strSQL = "CREATE TABLE CONTACT_PARAMS ( NAME VARCHAR(64), ORDERLIST  SMALLINT, VISIBLE    VARCHAR(5),WIDTH      SMALLINT)");
                // ORDERLIST runs consecutively from 1 at ID to 13 at MOBILE, in the same order as
                // the CONTRAHENTS columns.
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('ID', 1, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('NAME', 2, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('SURNAME', 3, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('COMPANY', 4, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('ADDRESS', 5, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('CITY', 6, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('POSTALCODE', 7, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('TAXID', 8, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('EMAIL', 9, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('TEL1', 10, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('TEL2', 11, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('FAX', 12, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('MOBILE', 13, 'true', 100)");


                // CONTRAHENTS.ID is NOT NULL and has no default, so every insert into this table
                // must supply it.
                lSQLTables.Add(strSQL = " CREATE TABLE CONTRAHENTS ( ID INTEGER NOT NULL, NAME        VARCHAR(50), SURNAME     VARCHAR(50), COMPANY     VARCHAR(100), ADDRESS     VARCHAR(100), CITY        VARCHAR(50), POSTALCODE  VARCHAR(10), TAXID       VARCHAR(20), EMAIL       VARCHAR(50), TEL1        VARCHAR(20), TEL2        VARCHAR(20), FAX         VARCHAR(20), MOBILE      VARCHAR(20), OWNER       VARCHAR(30), LOGO        BLOB SUB_TYPE 0 SEGMENT SIZE 1024)");
                lSQLTables.Add(strSQL = " CREATE TABLE DBPARAMS ( NAME  VARCHAR(64), PASS  VARCHAR(64), ICON  VARCHAR(512),DBVERSION   VARCHAR(256),BACKUPFILE  VARCHAR(256),DBCHARSET     VARCHAR(32))");
                // Program.dbVer.ToString() is spliced into the VALUES list without quotes, so its
                // text must itself be a valid SQL literal for the VARCHAR DBVERSION column.
                // BACKUPFILE and DBCHARSET are left null.
                lSQLTables.Add(strSQL = "INSERT INTO DBPARAMS (NAME, PASS, ICON, DBVERSION) VALUES ('Default database', '', ''," + Program.dbVer.ToString() + ")");
                lSQLTables.Add(strSQL = " CREATE TABLE FILTERS ( NAME  VARCHAR(32), TYPE_FILTER      VARCHAR(4096), FOLDER_FILTER    VARCHAR(4096), DOCUMENT_FILTER  VARCHAR(4096), USERNAME         VARCHAR(512), OWNER       VARCHAR(30))");
                // FOLDERS keys rows by an integer ID but stores PARENTID as VARCHAR(50).
                lSQLTables.Add(strSQL = " CREATE TABLE FOLDERS ( ID  INTEGER NOT NULL, NAME      VARCHAR(50) NOT NULL, ICONFILE  VARCHAR(100) NOT NULL, USERNAME  VARCHAR(512), PARENTID  VARCHAR(50))");
                // PARAMS is the other table whose layout depends on Program.bSign. The seed INSERT
                // below names only columns that both layouts share, so it works with either one.
                if (!Program.bSign)
                {
                    lSQLTables.Add(strSQL = " CREATE TABLE PARAMS ( ADDDOCDATE    DATE, ADDDOCLASTID  INTEGER, LASTFIELDID   INTEGER, LASTTYPEID    INTEGER, LASTFILTERID  INTEGER, DEFAULTVIEW   VARCHAR(128), BACKUPDAYS    VARCHAR(256), BACKUPDIR     VARCHAR(256), RECENT_BACKUP_TIME VARCHAR(256))");
                }
                else
                {
                    // ALLOW_SIGN_DELETE is not named in the seed INSERT, so it takes its default
                    // of 0 in the single PARAMS row.
                    lSQLTables.Add(strSQL = " CREATE TABLE PARAMS ( ADDDOCDATE    DATE, ADDDOCLASTID  INTEGER, LASTFIELDID   INTEGER, LASTTYPEID    INTEGER, LASTFILTERID  INTEGER, DEFAULTVIEW   VARCHAR(128), BACKUPDAYS    VARCHAR(256), BACKUPDIR     VARCHAR(256), RECENT_BACKUP_TIME VARCHAR(256), ALLOW_SIGN_DELETE INTEGER DEFAULT 0)");
                }
                // Seeds exactly one PARAMS row, with the four counters ADDDOCLASTID, LASTFIELDID,
                // LASTTYPEID and LASTFILTERID at 0 and DEFAULTVIEW set to VIEW_WELCOMESCREEN.
                // BACKUPDAYS, BACKUPDIR and RECENT_BACKUP_TIME start null.
                lSQLTables.Add(strSQL = "INSERT INTO PARAMS (ADDDOCDATE, ADDDOCLASTID, LASTFIELDID, LASTTYPEID, LASTFILTERID, DEFAULTVIEW) VALUES ('2007-01-06', 0, 0, 0, 0, 'VIEW_WELCOMESCREEN')");
                // PRZEKLADKI is created empty; like BINDERS it has SHELF_ID, POSITION_S and
                // ELEM_TYPE columns.
                lSQLTables.Add(strSQL = "CREATE TABLE PRZEKLADKI ( SHELF_ID    VARCHAR(64), ID          INTEGER, ELEM_TYPE   VARCHAR(32),ICONFILE    VARCHAR(32),USERNAME    VARCHAR(32),NAME        VARCHAR(64),POSITION_S  INTEGER)");
                lSQLTables.Add(strSQL = "CREATE TABLE SHELF_TABLE ( NAME        VARCHAR(64),POSITION_S  INTEGER, USERNAME    VARCHAR(64), ID          INTEGER)");
                if (!Program.bDocShelf)
                {
                    // SHELF_ITEM1, with ID 1 and POSITION_S 0, is the shelf that the seeded binder
                    // refers to.
                    lSQLTables.Add(strSQL = "INSERT INTO SHELF_TABLE (NAME, POSITION_S, USERNAME, ID) VALUES ('SHELF_ITEM1', 0, 'ArchiveIT', 1)");
                }
                else
                {
                    lSQLTables.Add(strSQL = "INSERT INTO SHELF_TABLE (NAME, POSITION_S, USERNAME, ID) VALUES ('SHELF_ITEM1', 0, 'DocSHELF', 1)");
                }
                // The five document tables TBANKBILL, TCONTRACT, TFACTURE, TLETTER and TTAXES
                // share a core of integer ID_FIXED, text ID, DATEIN, DATEADD, BINDER,
                // CONTRAHENTID, DESCRIPTION and UTIME. Only the columns between DESCRIPTION and
                // UTIME differ by type, and those are exactly the ones described with SPECIALOWNER
                // USER in TYPE_FIELD_PATTERN.
                lSQLTables.Add(strSQL = " CREATE TABLE TBANKBILL ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN                 DATE NOT NULL, DATEADD                DATE NOT NULL, BINDER                 VARCHAR(128) NOT NULL, CONTRAHENTID           VARCHAR(16) NOT NULL, DESCRIPTION            VARCHAR(512), FLDBANKACCOUNT         VARCHAR(128), FLDBANKACCOUNTBALANCE  VARCHAR(128), PERIOD                 VARCHAR(128), UTIME                  TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TCONTRACT ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN        DATE NOT NULL, DATEADD       DATE NOT NULL, BINDER        VARCHAR(128) NOT NULL, CONTRAHENTID  VARCHAR(16) NOT NULL, DESCRIPTION   VARCHAR(512), FLDCONVALUE   VARCHAR(128), NUMBER        VARCHAR(128), UTIME         TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TFACTURE ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN          DATE NOT NULL, DATEADD         DATE NOT NULL, BINDER          VARCHAR(128) NOT NULL, CONTRAHENTID    VARCHAR(16) NOT NULL, DESCRIPTION     VARCHAR(512), FLDFACVALUE     VARCHAR(128), FLDFACCURRENCY  VARCHAR(128), NUMBER          VARCHAR(128), INOUT           VARCHAR(128), UTIME           TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TLETTER ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN                 DATE NOT NULL, DATEADD                DATE NOT NULL, BINDER                 VARCHAR(128) NOT NULL, CONTRAHENTID           VARCHAR(16) NOT NULL, DESCRIPTION            VARCHAR(512), FLDLETREFERENCENUMBER  VARCHAR(128), UTIME                  TIMESTAMP)");
                // FLDTAXPAYMENTDATE is the only type-specific column declared as DATE. All the
                // other type-specific values, amounts and balances included, are stored as
                // VARCHAR(128).
                lSQLTables.Add(strSQL = " CREATE TABLE TTAXES ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN             DATE NOT NULL, DATEADD            DATE NOT NULL, BINDER             VARCHAR(128) NOT NULL, CONTRAHENTID       VARCHAR(16) NOT NULL, DESCRIPTION        VARCHAR(512), FLDTAXAMOUNT       VARCHAR(128), FLDTAXPAYMENTDATE  DATE, PERIOD             VARCHAR(128), UTIME              TIMESTAMP)");
                // Rows here are grouped by NAME, which is a document table, QUICKFIND,
                // ALL_DOCUMENTS, BINDERS_ITEM1 or USERFIELD. FIELD names a column, and FIELDTYPE
                // holds a one-letter code, which in these seeds is always s, d, c or n. WAR is a
                // position number and USERNAME a text label. TYPE_FIELD, created further down, has
                // the same columns plus LOGIN.
                lSQLTables.Add(strSQL = " CREATE TABLE TYPE_FIELD_PATTERN ( NAME  VARCHAR(100) NOT NULL, FIELDTYPE        VARCHAR(10) NOT NULL, FIELD         VARCHAR(100) NOT NULL, VIS           VARCHAR(8), WIDTH         VARCHAR(10), SPECIALOWNER  VARCHAR(20), DEFAULTFIELD  SMALLINT, WAR           SMALLINT, USERNAME      VARCHAR(512))");

                if (Program.bSign)
                {//wersja z podpisem
                    // SIGN_HISTORY and SIGN_ATT refer to documents through an integer ID_DOC. The
                    // delete triggers further down clear only BIN and BIN_SMALL, not these tables.
                    lSQLTables.Add(strSQL = " CREATE TABLE SIGN_HISTORY ( ID INTEGER NOT NULL , DATEOP        TIMESTAMP NOT NULL, NAME          VARCHAR(256), ACTION        VARCHAR(8), ID_DOC        INTEGER NOT NULL, LOGIN         VARCHAR(30))");
                    lSQLTables.Add(strSQL = " CREATE TABLE SIGN_ATT ( ID INTEGER NOT NULL , SIDE   INTEGER NOT NULL, EXT    VARCHAR(10) NOT NULL, NAME   VARCHAR(256), ID_SIGN INTEGER NOT NULL,ID_DOC INTEGER NOT NULL)");
                }

                // Each document type gets six common rows with SPECIALOWNER DEFAULT and WAR 1 to
                // 6: ID, DATEIN, DATEADD, BINDER, CONTRAHENTID and DESCRIPTION. After them come
                // that type's own columns, marked USER and numbered from WAR 7 upward.
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'n', 'NUMBER', 'True', '100', 'USER', 0, 7, 'Numer')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 8, 'Suma')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 9, 'Waluta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'INOUT', 'True', '100', 'USER', 0, 9, 'Przychodzący/wychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'n', 'NUMBER', 'True', '100', 'USER', 0, 7, 'Numer')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 8, 'Wartość')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 7, 'Konto')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 8, 'Stan konta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'n', 'PERIOD', 'True', '100', 'USER', 0, 9, 'Okres')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 7, 'Kwota')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 8, 'Data płatnośći')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'n', 'PERIOD', 'True', '100', 'USER', 0, 9, 'Okres')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 7, 'Numer referencyjny')");
                // QUICKFIND, ALL_DOCUMENTS and BINDERS_ITEM1 get only the six common rows and none
                // of the type-specific USER rows.
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'c', 'BINDER', 'True', '100', 'DAFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                // USERFIELD rows list every type-specific column once with WAR 0. Rows whose
                // SPECIALOWNER is another FIELD, FLDFACCURRENCY or INOUT, belong to that field.
                // For example, FLDFACCURRENCY_COMBO1 to FLDFACCURRENCY_COMBO4 carry SPECIALOWNER
                // FLDFACCURRENCY and WAR 1 to 4.
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 0, 'Suma')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 0, 'Waluta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'NUMBER', 'True', '100', 'USER', 0, 0, 'Numer')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 0, 'Wartość')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 0, 'Konto')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 0, 'Stan konta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO1', 'True', '100', 'FLDFACCURRENCY', 0, 1, 'PLN')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO2', 'True', '100', 'FLDFACCURRENCY', 0, 2, 'USD')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO3', 'True', '100', 'FLDFACCURRENCY', 0, 3, 'EURO')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO4', 'True', '100', 'FLDFACCURRENCY', 0, 4, 'FUNTY')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 0, 'Kwota')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 0, 'Data płatnośći')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'PERIOD', 'True', '100', 'USER', 0, 0, 'Okres')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 0, 'Numer referencyjny')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT', 'True', '100', 'USER', 0, 0, 'Przychodzący/wychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT_COMBO1', 'True', '100', 'INOUT', 0, 0, 'Przychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD_PATTERN (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT_COMBO2', 'True', '100', 'INOUT', 0, 0, 'Wychodzący')");

                // TYPE_FIELD is created after the pattern rows are queued and before its own
                // inserts. It differs from TYPE_FIELD_PATTERN only by the LOGIN column, which lets
                // each user have a separate set of rows.
                lSQLTables.Add(strSQL = " CREATE TABLE TYPE_FIELD ( NAME  VARCHAR(100) NOT NULL, FIELDTYPE     VARCHAR(10) NOT NULL, FIELD         VARCHAR(100) NOT NULL, VIS           VARCHAR(8), WIDTH         VARCHAR(10), SPECIALOWNER  VARCHAR(20), DEFAULTFIELD  SMALLINT, WAR           SMALLINT, USERNAME      VARCHAR(512), LOGIN         VARCHAR(30))");

                // Opens USERGROUP in the same DB.sDirectory on the same server, so that database
                // and its USERTABLE must already exist when this runs.
                dbUserGroup = new DataBase(sServerName + ":" + DB.sDirectory + "USERGROUP", DataBase.DataBaseType.UserGroup);
                // Fills dbUserGroup.dtTable with the LOGIN column of USERTABLE only, so column 0
                // of each row below is the login.
                dbUserGroup.SelectRows("LOGIN", "USERTABLE");
                // Each login queues 78 TYPE_FIELD rows, so three logins give 234 rows. With an
                // empty USERTABLE, TYPE_FIELD is created but stays empty. Nothing here touches the
                // new database yet; the rows run later in the shared loop.
                foreach (DataRow dr in dbUserGroup.dtTable.Rows)
                {
                    // Doubles any single quote so the login can sit inside a SQL string literal,
                    // turning ab'c into ab''c. A null LOGIN reaches here as DBNull, whose ToString
                    // gives an empty string.
                    string sLogin = dr[0].ToString().Replace("'", "''");
                    // These rows cover the same NAME and FIELD pairs as TYPE_FIELD_PATTERN, each
                    // with the login appended as LOGIN.
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu','" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'n', 'NUMBER', 'True', '100', 'USER', 0, 7, 'Numer', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 8, 'Suma', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 9, 'Waluta', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TFACTURE', 'c', 'INOUT', 'True', '100', 'USER', 0, 10, 'Przychodzący/Wychodzący', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 'n', 'NUMBER', 'True', '100', 'USER', 0, 7, 'Numer', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TCONTRACT', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 8, 'Wartość', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 7, 'Konto', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 8, 'Stan konta', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TBANKBILL', 'n', 'PERIOD', 'True', '100', 'USER', 0, 9, 'Okres', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 7, 'Kwota', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 8, 'Data płatnośći', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TTAXES', 'n', 'PERIOD', 'True', '100', 'USER', 0, 9, 'Okres', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('TLETTER', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 7, 'Numer referencyjny', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('QUICKFIND', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('QUICKFIND', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('QUICKFIND', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('QUICKFIND', 'c', 'BINDER', 'True', '100', 'DAFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('QUICKFIND', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('QUICKFIND', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('ALL_DOCUMENTS', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('ALL_DOCUMENTS', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('ALL_DOCUMENTS', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('ALL_DOCUMENTS', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('ALL_DOCUMENTS', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('ALL_DOCUMENTS', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('BINDERS_ITEM1', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('BINDERS_ITEM1', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('BINDERS_ITEM1', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('BINDERS_ITEM1', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('BINDERS_ITEM1', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('BINDERS_ITEM1', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis', '" + sLogin + "')");
                    // Unlike the pattern rows, the per-login INOUT_COMBO1 and INOUT_COMBO2 carry
                    // WAR 1 and 2, and INOUT is listed right after the currency entries.
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 0, 'Suma', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 0, 'Waluta', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'NUMBER', 'True', '100', 'USER', 0, 0, 'Numer', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 0, 'Wartość', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 0, 'Konto', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 0, 'Stan konta', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO1', 'True', '100', 'FLDFACCURRENCY', 0, 1, 'PLN', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO2', 'True', '100', 'FLDFACCURRENCY', 0, 2, 'USD', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO3', 'True', '100', 'FLDFACCURRENCY', 0, 3, 'EURO', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO4', 'True', '100', 'FLDFACCURRENCY', 0, 4, 'FUNTY', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'INOUT', 'True', '100', 'USER', 0, 0, 'Przychodzący/wychodzący', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'INOUT_COMBO1', 'True', '100', 'INOUT', 0, 1, 'Przychodzący', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'c', 'INOUT_COMBO2', 'True', '100', 'INOUT', 0, 2, 'Wychodzący', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 0, 'Kwota', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 0, 'Data płatnośći', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'PERIOD', 'True', '100', 'USER', 0, 0, 'Okres', '" + sLogin + "')");
                    lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME, LOGIN) VALUES ('USERFIELD', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 0, 'Numer referencyjny', '" + sLogin + "')");
                }
                // The USERGROUP handle is released once all logins are read, before any statement
                // runs on the new database.
                dbUserGroup.Dispose();
                dbUserGroup = null;

                // TYPY maps each document table to a SMALLINT IDTYP, an icon file and a label:
                // TFACTURE 0, TCONTRACT 1, TBANKBILL 2, TTAXES 3, TLETTER 4. The rows are inserted
                // in the order 0, 1, 3, 4, 2.
                lSQLTables.Add(strSQL = " CREATE TABLE TYPY ( IDTYP  SMALLINT NOT NULL, NAME      VARCHAR(30) NOT NULL, ICONFILE  VARCHAR(100) NOT NULL, USERNAME  VARCHAR(512))");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (0, 'TFACTURE', 'invoice.png', 'Faktura')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (1, 'TCONTRACT', 'contract.png', 'Umowa')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (3, 'TTAXES', 'tax.png', 'Podatki')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (4, 'TLETTER', 'letter.png', 'List')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (2, 'TBANKBILL', 'bank_bill.png', 'Rachunek bankowy')");
                // Each document table gets a BEFORE DELETE trigger that removes the BIN and
                // BIN_SMALL rows whose ID equals the deleted row's ID_FIXED, so stored binary data
                // goes with its document. The triggers are queued after every table because
                // Firebird checks the tables a trigger body names when it creates the trigger. ID
                // is VARCHAR and ID_FIXED is INTEGER, so the comparison converts between them;
                // ID_FIXED 42 matches ID '42'.
                strSQL = "CREATE TRIGGER TFACTURE_DBO FOR TFACTURE  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                // Each trigger is sent as one complete statement through the API, so its inner
                // semicolons need no terminator switching.
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TCONTRACT_DBO FOR TCONTRACT  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TTAXES_DBO FOR TTAXES  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TLETTER_DBO FOR TLETTER  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TBANKBILL_DBO FOR TBANKBILL  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                
                // The single seeded PERMISSION row gives admingroup, the group that
                // CreateUserDataBase creates, ACCESSLEVEL 2 on BINDERS_ITEM1. The level is written
                // as the quoted text '2', and the server converts it to SMALLINT.
                lSQLTables.Add(strSQL = " CREATE TABLE PERMISSION ( FOL_BIND_ID VARCHAR(50) NOT NULL, GROUP_ID  VARCHAR(50) NOT NULL, ACCESSLEVEL SMALLINT NOT NULL, USERNAME      VARCHAR(512), ELEMENT_TYPE  VARCHAR(7))");
                lSQLTables.Add(strSQL = "INSERT INTO PERMISSION (FOL_BIND_ID, GROUP_ID, ACCESSLEVEL, USERNAME, ELEMENT_TYPE) VALUES('BINDERS_ITEM1', 'admingroup', '2', 'Nowy segregator', 'BINDERS')");
                // HISTORY and LOGGED_USERS are created empty. These two, PERMISSION and
                // TYPE_FIELD_PATTERN exist only in this server variant; CreateLocalDB builds none
                // of them.
                lSQLTables.Add(strSQL = "CREATE TABLE HISTORY ( OP1 VARCHAR(50), OP2        VARCHAR(50), OPERATION  VARCHAR(512), USERNAME   VARCHAR(30), OTIME      TIMESTAMP, DOCTYPE    VARCHAR(30))");
                lSQLTables.Add(strSQL = "CREATE TABLE LOGGED_USERS ( LOGIN  VARCHAR(64), LOGGED_TIME  TIMESTAMP, IS_LOGGED    SMALLINT)");
                // One command object serves every statement; only its CommandText changes between
                // runs.
                fbCommand = new FbCommand();
                fbCommand.Connection = new_Conn;
                // Runs strictly in list order, so a table's CREATE has to be queued before its
                // INSERTs and before any trigger that names it.
                for (i = 0; i < lSQLTables.Count; i++)
                {
                    fbCommand.CommandText = lSQLTables[i];
                    // The first statement that fails throws, which ends the loop; the statements
                    // after it never run.
                    fbCommand.ExecuteNonQuery();
                }
                //zamykam połaczenie z bazą danych
                new_Conn.Close();
                // Set only after every queued statement has run and the connection has been
                // closed.
                bIsCreated = true;
            }
            catch (Exception exc)
            {
                // On any failure the user sees the localized CANNOTCREATEDATABASE message and the
                // exception is logged; the caller gets nothing but false.
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATEDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(exc);
                bIsCreated = false;
            }

            return bIsCreated;
        }

        
        /// <summary>
        /// Tworzy bazę z listą baz danych
        /// </summary>
        /// <param name="sServerName">nazwa serwera</param>
        public static void CreateDatabasesDB(string sServerName)
        {
            // The registry database DATABASESDB sits in the same DB.sDirectory on the given
            // server. Unlike the other connection strings in this class, this one sets no User,
            // Password or Charset.
            string sConnectionString = " Pooling=false;Dialect=3; Database=" + sServerName + ":" + DB.sDirectory + "DATABASESDB; Port=" + DB.sPort + "; ServerType=0";
            try
            {
                // Any failure to create the file, for example because it already exists, is
                // ignored, so the table step below still runs.
                FbConnection.CreateDatabase(sConnectionString);
            }
            catch (Exception) { }
            try
            {
                FbConnection new_Conn = new FbConnection(sConnectionString);
                new_Conn.Open();
                // PATH, DBNAME and TIME_TYPE are required, while RECENT_BACKUP_TIME may be null.
                // When DATABASESTABLE already exists the CREATE fails and the exception is only
                // logged, so a repeated call ends with a log entry and no other change.
                string sTableSchema = "CREATE TABLE DATABASESTABLE ( PATH VARCHAR(128) NOT NULL, DBNAME VARCHAR(128) NOT NULL, TIME_TYPE VARCHAR(32) NOT NULL, RECENT_BACKUP_TIME TIMESTAMP)";
                FbCommand fbCommand = new FbCommand(sTableSchema, new_Conn);
                fbCommand.ExecuteNonQuery(); 
            }
            catch (Exception exc)
            {
                LogManager.Write(exc);
            }
        }

        /// <summary>
        /// Tworzenie bazy danych z użytkownikami
        /// </summary>
        /// <param name="sServerName"></param>
        /// <returns></returns>
        public static bool CreateUserDataBase(string sServerName)
        {
            // No Port, Dialect, Charset or Pooling option is set here, unlike CreateRemoteDB, so
            // the provider's defaults apply. The file name is fixed as USERGROUP in DB.sDirectory,
            // the name CreateRemoteDB opens to read logins.
            string sNewConnectionStr = " Database=" + sServerName + ":" + DB.sDirectory + "USERGROUP" + ";User = SYSDBA; Password = " + DB.sPassword;
            List<string> lSQLTables = new List<string>();
            // Creating the file and building its tables are tracked separately, so the schema step
            // still runs when the file could not be created.
            bool bCreated = false;
            bool bTableSchema = false;
            try
            {
                FbConnection.CreateDatabase(sNewConnectionStr);
                bCreated = true;
            }
            catch (Exception)
            {
                bCreated = false;
            }
            try
            {
                // Opens the database whether or not the creation step succeeded.
                FbConnection new_Conn = new FbConnection(sNewConnectionStr);
                new_Conn.Open();
                // USERTABLE starts with the single login admin, and its USERPASSWORD value is
                // stored exactly as written.
                lSQLTables.Add("CREATE TABLE USERTABLE ( LOGIN VARCHAR(30) NOT NULL, USERPASSWORD VARCHAR(128) NOT NULL)");
                lSQLTables.Add("INSERT INTO USERTABLE (LOGIN, USERPASSWORD) VALUES ('admin', '21232f297a57a5a743894a0e4a801fc3')");
                lSQLTables.Add("CREATE TABLE GROUPTABLE ( GROUP_NAME VARCHAR(30) NOT NULL)");
                // The group name admingroup must match the GROUP_ID in CreateRemoteDB's PERMISSION
                // seed for the admin group to get access to BINDERS_ITEM1.
                lSQLTables.Add("INSERT INTO GROUPTABLE (GROUP_NAME) VALUES ('admingroup')");
                lSQLTables.Add("CREATE TABLE USER_GROUP ( GROUP_ID VARCHAR(30) NOT NULL, USER_LOGIN VARCHAR(30) NOT NULL)");
                // Puts admin into admingroup, linking the two seeded rows.
                lSQLTables.Add("INSERT INTO USER_GROUP (GROUP_ID, USER_LOGIN) VALUES ('admingroup', 'admin')");
                // Each statement runs through a new command on one connection, in order, so each
                // table exists before its INSERT. The first failure skips the rest.
                for (int i = 0; i < lSQLTables.Count; i++)
                {
                    FbCommand fbCommand = new FbCommand(lSQLTables[i], new_Conn);
                    fbCommand.ExecuteNonQuery();            
                }
                bTableSchema = true;
            }
            catch (Exception exc)
            {
                bTableSchema = false;
                LogManager.Write(exc);
            } 
            // Returns true only when the file was created and every statement ran. For an existing
            // USERGROUP, creation fails, the CREATE TABLE statements fail as well, and the result
            // is false.
            if (!bCreated || !bTableSchema)
                return false;
                
            return true;
        }


        /// <summary>
        /// Aktualizuje tablelę dabase
        /// </summary>
        /// <param name="sServer"></param>
        /// <param name="sPath"></param>
        /// <param name="sName"></param>
        /// <param name="sTimeType"></param>
        /// <param name="sRecentBackupTime"></param>
        public static void AddDatabaseToTable(string sServer, string sPath, string sName, string sTimeType, string sRecentBackupTime)
        {
            // When connecting to the database at sPath fails, CreateDatabasesDB runs for this
            // server before the registry is opened. When the connection succeeds, DATABASESDB is
            // opened without being created first.
            if (!DB.TryConnectToDatabase(sServer + ":" + DB.sDirectory + sPath, DataBase.DataBaseType.Document))
            {//nie ma takiej bazy danych
                CreateDatabasesDB(sServer);
            }
            //łączę z bazą danych
            DataBase dbDB = new DataBase(sServer + ":" + DB.sDirectory + "DATABASESDB", DataBase.DataBaseType.OtherRemote);
            // Doubles single quotes in sPath for the WHERE literal and treats a null sPath as
            // empty, so a'b.fdb becomes PATH='a''b.fdb'.
            string sWhere = "PATH='" + (sPath ?? string.Empty).Replace("'", "''") + "'";
            // The return value of SelectRows decides between insert and update; 0 means the path
            // is treated as not yet registered.
            int iLoc = dbDB.SelectRows("*", "DATABASESTABLE", sWhere);
            if (iLoc == 0)
            {//nie ma takiego rekordu - wpisuję
                // A new path stores all four values at once.
                dbDB.InsertRow("DATABASESTABLE", new string[] { "PATH", "DBNAME", "TIME_TYPE", "RECENT_BACKUP_TIME" }, new string[] { sPath, sName, sTimeType, sRecentBackupTime });
            }
            else
            {//aktualizacja rekordu
                // For a known path, only TIME_TYPE and RECENT_BACKUP_TIME change, in two separate
                // updates. DBNAME keeps its first value, so registering the same path under a new
                // name leaves the old name in place.
                dbDB.UpdateTable("DATABASESTABLE", "TIME_TYPE", sTimeType, sWhere);
                dbDB.UpdateTable("DATABASESTABLE", "RECENT_BACKUP_TIME", sRecentBackupTime, sWhere);
            }
            
            // Released at the end of every call, whichever branch ran.
            dbDB.Dispose();
            dbDB = null;
        }

        /// <summary>
        /// Tworzenie bazy lokalnej
        /// </summary>
        /// <param name="sServerName">Nazwa serwera</param>
        /// <param name="sDatabaseName">Nazwa bazy</param>
        /// <returns>State true/false</returns>
        public static bool CreateLocalDB(string sServerName, string sDatabaseName)
        {
            // ServerType=1 selects the embedded Firebird engine, so the file at
            // DB.LocalPath(sDatabaseName) is opened in-process. No user or password is given, and
            // Dialect, Charset and Pooling match CreateRemoteDB.
            string sNewConnectionStr = " Pooling=false;Dialect=3; Charset=UTF8; Database=" + DB.LocalPath(sDatabaseName) + "; Port=" + DB.sPort + "; ServerType=1;";

            //3. Tworzenie tablic
            List<string> lSQLTables = new List<string>();
            FbConnection new_Conn;
            bool bIsCreated;
            string strSQL;
            FbCommand fbCommand;

            try
            {
                //1. Tworzenie bazy danych
                FbConnection.CreateDatabase(sNewConnectionStr);
                //2. Połączenie a nowa bazą danych i tworzenie tabel
                new_Conn = new FbConnection(sNewConnectionStr);
                // As in CreateRemoteDB, the static CreateDatabase call leaves no open connection,
                // so the new file is opened separately before the statements run.
                new_Conn.Open();
                //3. Tworzenie tablic
                lSQLTables.Add(strSQL = "CREATE TABLE BIN ( ID VARCHAR(15) NOT NULL, SIDE   INTEGER NOT NULL, DATA   BLOB SUB_TYPE 0 SEGMENT SIZE 1024 NOT NULL, SAVED  VARCHAR(5) NOT NULL, EXT    VARCHAR(10) NOT NULL, NAME   VARCHAR(50), " +
                    "DPI    VARCHAR(16))");
                lSQLTables.Add(strSQL = "CREATE TABLE BINDERS ( ID        INTEGER NOT NULL, NAME      VARCHAR(50) NOT NULL, ICONFILE  VARCHAR(100) NOT NULL, USERNAME  VARCHAR(512), SHELF_ID    VARCHAR(64), POSITION_S  INTEGER, ELEM_TYPE   VARCHAR(32))");
                // Same Program.bDocShelf choice as in CreateRemoteDB; only the USERNAME text of
                // the first binder and first shelf changes.
                if (!Program.bDocShelf)
                {
                    lSQLTables.Add(strSQL = "INSERT INTO BINDERS (ID, NAME, ICONFILE, USERNAME, SHELF_ID, POSITION_S, ELEM_TYPE) VALUES (1, 'BINDERS_ITEM1' , 'segRed', 'ArchiveIT', 'SHELF_ITEM1', 0, 'B')");
                }
                else
                {
                    lSQLTables.Add(strSQL = "INSERT INTO BINDERS (ID, NAME, ICONFILE, USERNAME, SHELF_ID, POSITION_S, ELEM_TYPE) VALUES (1, 'BINDERS_ITEM1' , 'segRed', 'DocSHELF', 'SHELF_ITEM1', 0, 'B')");
                }

                // In this local variant, NAME is VARCHAR(64) in BIN_SMALL and VARCHAR(50) in BIN,
                // both shorter than the 256 of the server variant. BIN never gets a SIGNED column,
                // whatever Program.bSign is.
                lSQLTables.Add(strSQL = "CREATE TABLE BIN_SMALL ( ID VARCHAR(15) NOT NULL, SIDE   INTEGER NOT NULL, DATA   BLOB SUB_TYPE 0 SEGMENT SIZE 1024 NOT NULL, SAVED  VARCHAR(5) NOT NULL, EXT    VARCHAR(10) NOT NULL, NAME   VARCHAR(64) NOT NULL, " +
                    "DPI    VARCHAR(16))");
                lSQLTables.Add(strSQL = "CREATE TABLE CONTACT_PARAMS ( NAME VARCHAR(64), ORDERLIST  SMALLINT, VISIBLE    VARCHAR(5),WIDTH      SMALLINT)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('ID', 1, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('NAME', 2, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('SURNAME', 3, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('COMPANY', 4, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('ADDRESS', 5, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('CITY', 6, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('POSTALCODE', 7, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('TAXID', 8, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('EMAIL', 9, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('TEL1', 10, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('TEL2', 11, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('FAX', 12, 'true', 100)");
                lSQLTables.Add(strSQL = "INSERT INTO CONTACT_PARAMS (NAME, ORDERLIST, VISIBLE, WIDTH) VALUES ('MOBILE', 13, 'true', 100)");

                lSQLTables.Add(strSQL = " CREATE TABLE CONTRAHENTS ( ID INTEGER NOT NULL, NAME        VARCHAR(50), SURNAME     VARCHAR(50), COMPANY     VARCHAR(100), ADDRESS     VARCHAR(100), CITY        VARCHAR(50), POSTALCODE  VARCHAR(10), TAXID       VARCHAR(20), EMAIL       VARCHAR(50), TEL1        VARCHAR(20), TEL2        VARCHAR(20), FAX         VARCHAR(20), MOBILE      VARCHAR(20), OWNER       VARCHAR(30), LOGO        BLOB SUB_TYPE 0 SEGMENT SIZE 1024)");
                lSQLTables.Add(strSQL = " CREATE TABLE DBPARAMS ( NAME  VARCHAR(64), PASS  VARCHAR(64), ICON  VARCHAR(512),DBVERSION   VARCHAR(256),BACKUPFILE  VARCHAR(256),DBCHARSET     VARCHAR(32))");
                // Program.dbVer is spliced in without quotes, as in CreateRemoteDB, so its text
                // must form a valid SQL literal.
                lSQLTables.Add(strSQL = "INSERT INTO DBPARAMS (NAME, PASS, ICON, DBVERSION) VALUES ('Default database', '', ''," + Program.dbVer.ToString() + ")");
                lSQLTables.Add(strSQL = " CREATE TABLE FILTERS ( NAME  VARCHAR(32), TYPE_FILTER      VARCHAR(4096), FOLDER_FILTER    VARCHAR(4096), DOCUMENT_FILTER  VARCHAR(4096), USERNAME         VARCHAR(512), OWNER       VARCHAR(30))");
                lSQLTables.Add(strSQL = " CREATE TABLE FOLDERS ( ID  INTEGER NOT NULL, NAME      VARCHAR(50) NOT NULL, ICONFILE  VARCHAR(100) NOT NULL, USERNAME  VARCHAR(512), PARENTID  VARCHAR(50))");
                // PARAMS here always has the layout without ALLOW_SIGN_DELETE, and no signature
                // tables are created, whatever Program.bSign is.
                lSQLTables.Add(strSQL = " CREATE TABLE PARAMS ( ADDDOCDATE    DATE, ADDDOCLASTID  INTEGER, LASTFIELDID   INTEGER, LASTTYPEID    INTEGER, LASTFILTERID  INTEGER, DEFAULTVIEW   VARCHAR(128), BACKUPDAYS    VARCHAR(256), BACKUPDIR     VARCHAR(256), RECENT_BACKUP_TIME VARCHAR(256))");
                lSQLTables.Add(strSQL = "INSERT INTO PARAMS (ADDDOCDATE, ADDDOCLASTID, LASTFIELDID, LASTTYPEID, LASTFILTERID, DEFAULTVIEW) VALUES ('2007-01-06', 0, 0, 0, 0, 'VIEW_WELCOMESCREEN')");
                lSQLTables.Add(strSQL = "CREATE TABLE PRZEKLADKI ( SHELF_ID    VARCHAR(64), ID          INTEGER, ELEM_TYPE   VARCHAR(32),ICONFILE    VARCHAR(32),USERNAME    VARCHAR(32),NAME        VARCHAR(64),POSITION_S  INTEGER)");
                lSQLTables.Add(strSQL = "CREATE TABLE SHELF_TABLE ( NAME        VARCHAR(64),POSITION_S  INTEGER, USERNAME    VARCHAR(64), ID          INTEGER)");
                if (!Program.bDocShelf)
                {
                    lSQLTables.Add(strSQL = "INSERT INTO SHELF_TABLE (NAME, POSITION_S, USERNAME, ID) VALUES ('SHELF_ITEM1', 0, 'ArchiveIT', 1)");
                }
                else
                {
                    lSQLTables.Add(strSQL = "INSERT INTO SHELF_TABLE (NAME, POSITION_S, USERNAME, ID) VALUES ('SHELF_ITEM1', 0, 'DocSHELF', 1)");
                }
                // The document tables have the same columns as in the server variant, so the same
                // document code can read both.
                lSQLTables.Add(strSQL = " CREATE TABLE TBANKBILL ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN                 DATE NOT NULL, DATEADD                DATE NOT NULL, BINDER                 VARCHAR(128) NOT NULL, CONTRAHENTID           VARCHAR(16) NOT NULL, DESCRIPTION            VARCHAR(512), FLDBANKACCOUNT         VARCHAR(128), FLDBANKACCOUNTBALANCE  VARCHAR(128), PERIOD                 VARCHAR(128), UTIME                  TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TCONTRACT ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN        DATE NOT NULL, DATEADD       DATE NOT NULL, BINDER        VARCHAR(128) NOT NULL, CONTRAHENTID  VARCHAR(16) NOT NULL, DESCRIPTION   VARCHAR(512), FLDCONVALUE   VARCHAR(128), NUMBER        VARCHAR(128), UTIME         TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TFACTURE ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN          DATE NOT NULL, DATEADD         DATE NOT NULL, BINDER          VARCHAR(128) NOT NULL, CONTRAHENTID    VARCHAR(16) NOT NULL, DESCRIPTION     VARCHAR(512), FLDFACVALUE     VARCHAR(128), FLDFACCURRENCY  VARCHAR(128), NUMBER          VARCHAR(128), INOUT           VARCHAR(128), UTIME           TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TLETTER ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN                 DATE NOT NULL, DATEADD                DATE NOT NULL, BINDER                 VARCHAR(128) NOT NULL, CONTRAHENTID           VARCHAR(16) NOT NULL, DESCRIPTION            VARCHAR(512), FLDLETREFERENCENUMBER  VARCHAR(128), UTIME                  TIMESTAMP)");
                lSQLTables.Add(strSQL = " CREATE TABLE TTAXES ( ID_FIXED INTEGER NOT NULL, ID  VARCHAR(512) NOT NULL, DATEIN             DATE NOT NULL, DATEADD            DATE NOT NULL, BINDER             VARCHAR(128) NOT NULL, CONTRAHENTID       VARCHAR(16) NOT NULL, DESCRIPTION        VARCHAR(512), FLDTAXAMOUNT       VARCHAR(128), FLDTAXPAYMENTDATE  DATE, PERIOD             VARCHAR(128), UTIME              TIMESTAMP)");

                // The local TYPE_FIELD has no LOGIN column and holds one set of rows, with the
                // same NAME, FIELD and WAR values as the server's per-login rows, stored once for
                // everyone.
                lSQLTables.Add(strSQL = " CREATE TABLE TYPE_FIELD ( NAME  VARCHAR(100) NOT NULL, FIELDTYPE     VARCHAR(10) NOT NULL, FIELD         VARCHAR(100) NOT NULL, VIS           VARCHAR(8), WIDTH         VARCHAR(10), SPECIALOWNER  VARCHAR(20), DEFAULTFIELD  SMALLINT, WAR           SMALLINT, USERNAME      VARCHAR(512))");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'n', 'NUMBER', 'True', '100', 'USER', 0, 7, 'Numer')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 8, 'Suma')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 9, 'Waluta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TFACTURE', 'c', 'INOUT', 'True', '100', 'USER', 0, 10, 'Przychodzący/Wychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'n', 'NUMBER', 'True', '100', 'USER', 0, 7, 'Numer')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TCONTRACT', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 8, 'Wartość')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 7, 'Konto')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 8, 'Stan konta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TBANKBILL', 'n', 'PERIOD', 'True', '100', 'USER', 0, 9, 'Okres')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 7, 'Kwota')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 8, 'Data płatnośći')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TTAXES', 'n', 'PERIOD', 'True', '100', 'USER', 0, 9, 'Okres')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('TLETTER', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 7, 'Numer referencyjny')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'c', 'BINDER', 'True', '100', 'DAFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('QUICKFIND', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('ALL_DOCUMENTS', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 's', 'ID', 'True', '100', 'DEFAULT', 0, 1, 'Nr dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'd', 'DATEIN', 'True', '100', 'DEFAULT', 0, 2, 'Data dokumentu')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'd', 'DATEADD', 'True', '100', 'DEFAULT', 0, 3, 'Data rejestracji')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'c', 'BINDER', 'True', '100', 'DEFAULT', 0, 4, 'Segregator')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 'c', 'CONTRAHENTID', 'True', '100', 'DEFAULT', 0, 5, 'Kontakt')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('BINDERS_ITEM1', 's', 'DESCRIPTION', 'True', '100', 'DEFAULT', 0, 6, 'Opis')");
                // USERFIELD entries follow the server's per-login layout, with INOUT_COMBO1 and
                // INOUT_COMBO2 numbered WAR 1 and 2.
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDFACVALUE', 'True', '100', 'USER', 0, 0, 'Suma')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY', 'True', '100', 'USER', 0, 0, 'Waluta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'NUMBER', 'True', '100', 'USER', 0, 0, 'Numer')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDCONVALUE', 'True', '100', 'USER', 0, 0, 'Wartość')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 's', 'FLDBANKACCOUNT', 'True', '100', 'USER', 0, 0, 'Konto')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDBANKACCOUNTBALANCE', 'True', '100', 'USER', 0, 0, 'Stan konta')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO1', 'True', '100', 'FLDFACCURRENCY', 0, 1, 'PLN')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO2', 'True', '100', 'FLDFACCURRENCY', 0, 2, 'USD')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO3', 'True', '100', 'FLDFACCURRENCY', 0, 3, 'EURO')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'FLDFACCURRENCY_COMBO4', 'True', '100', 'FLDFACCURRENCY', 0, 4, 'FUNTY')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT', 'True', '100', 'USER', 0, 0, 'Przychodzący/wychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT_COMBO1', 'True', '100', 'INOUT', 0, 1, 'Przychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'c', 'INOUT_COMBO2', 'True', '100', 'INOUT', 0, 2, 'Wychodzący')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDTAXAMOUNT', 'True', '100', 'USER', 0, 0, 'Kwota')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'd', 'FLDTAXPAYMENTDATE', 'True', '100', 'USER', 0, 0, 'Data płatnośći')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'PERIOD', 'True', '100', 'USER', 0, 0, 'Okres')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPE_FIELD (NAME, FIELDTYPE, FIELD, VIS, WIDTH, SPECIALOWNER, DEFAULTFIELD, WAR, USERNAME) VALUES ('USERFIELD', 'n', 'FLDLETREFERENCENUMBER', 'True', '100', 'USER', 0, 0, 'Numer referencyjny')");

                // TYPY gets the same IDTYP values as the server variant, from TFACTURE 0 to
                // TLETTER 4.
                lSQLTables.Add(strSQL = " CREATE TABLE TYPY ( IDTYP  SMALLINT NOT NULL, NAME      VARCHAR(30) NOT NULL, ICONFILE  VARCHAR(100) NOT NULL, USERNAME  VARCHAR(512))");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (0, 'TFACTURE', 'invoice.png', 'Faktura')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (1, 'TCONTRACT', 'contract.png', 'Umowa')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (3, 'TTAXES', 'tax.png', 'Podatki')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (4, 'TLETTER', 'letter.png', 'List')");
                lSQLTables.Add(strSQL = "INSERT INTO TYPY (IDTYP, NAME, ICONFILE, USERNAME) VALUES (2, 'TBANKBILL', 'bank_bill.png', 'Rachunek bankowy')");
                // The same five delete triggers as in CreateRemoteDB, queued after BIN, BIN_SMALL
                // and the document tables so the names they use already exist.
                strSQL = "CREATE TRIGGER TFACTURE_DBO FOR TFACTURE  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TCONTRACT_DBO FOR TCONTRACT  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TTAXES_DBO FOR TTAXES  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TLETTER_DBO FOR TLETTER  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);
                strSQL = "CREATE TRIGGER TBANKBILL_DBO FOR TBANKBILL  ACTIVE BEFORE DELETE POSITION 0 AS begin DELETE from BIN where ID=OLD.id_fixed;DELETE from BIN_SMALL where ID=OLD.id_fixed;end   ";
                lSQLTables.Add(strSQL);



                // One reused command runs the whole list in order on the embedded connection; the
                // first statement that throws ends the loop.
                fbCommand = new FbCommand();
                fbCommand.Connection = new_Conn;
                for (int i = 0; i < lSQLTables.Count; i++)
                {
                    if (i == 41)
                    {
                        fbCommand.CommandText = lSQLTables[i];
                        fbCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        fbCommand.CommandText = lSQLTables[i];
                        fbCommand.ExecuteNonQuery();
                    }
                }
                //zamykam połaczenie z bazą danych
                new_Conn.Close();
                // Unlike CreateRemoteDB, no USERGROUP database is read, so this variant needs no
                // prior user setup.
                bIsCreated = true;
            }
            catch (Exception exc)
            {
                // On any failure the localized CANNOTCREATEDATABASE message is shown, the
                // exception is logged, and false is returned.
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("ERROR", "CANNOTCREATEDATABASE"), AIMsg.AIMsgButtons.Ok);
                LogManager.Write(exc);
                bIsCreated = false;
            }

            return bIsCreated;
        }


    }
}
