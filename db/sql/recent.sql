/*
  RECENT.DAT: the list of recently opened databases (frmMainForm2.AddToRecent, LoadRecent,
  the open/import dialogs). Empty. LAST_OPENED is written as 'yyyy-M-d' and OPEN_TIME as
  'H:m:s'; both are sorted on. NAME, SERVER_TYPE and SERVER_NAME have the types that
  frmMainForm2.CheckRecent would add.
  Run by db/db.targets (which creates the file first).
*/

CREATE TABLE RECENT_DATABASES (PATH VARCHAR(1024), LAST_OPENED DATE, OPEN_TIME TIME, NAME VARCHAR(256), SERVER_TYPE VARCHAR(30), SERVER_NAME VARCHAR(30));

COMMIT;
