/*
  LANGDB.DAT: the texts of the user interface.
  DataLang.SelectLang(section, key) reads them through the selectable procedure
  GETLANGUAGE(language): column 0 = text, 1 = NAME (key), 2 = CONTROL (section).
  Several screens read table LANG directly ("NAME," + language, CONTROL='Typ',
  CONTROL IN ('FieldsDB', 'DefaultFields', ...), NAME LIKE 'profile_%').
  One row per (CONTROL, NAME) pair the code asks for; ENGLISH, ITALIAN and GERMAN
  are filled, POLISH and PERSIAN are left NULL.
  Run by db/db.targets into a database created with DEFAULT CHARACTER SET UTF8;
  non-ASCII literals carry the _UTF8 introducer, so the isql connection charset
  does not matter.
*/

CREATE TABLE LANG (
    CONTROL  VARCHAR(64) CHARACTER SET UTF8 NOT NULL,
    NAME     VARCHAR(128) CHARACTER SET UTF8 NOT NULL,
    ENGLISH  VARCHAR(1024) CHARACTER SET UTF8,
    POLISH   VARCHAR(1024) CHARACTER SET UTF8,
    ITALIAN  VARCHAR(1024) CHARACTER SET UTF8,
    GERMAN   VARCHAR(1024) CHARACTER SET UTF8,
    PERSIAN  VARCHAR(1024) CHARACTER SET UTF8,
    CONSTRAINT PK_LANG PRIMARY KEY (CONTROL, NAME)
);

SET TERM ^ ;

CREATE PROCEDURE GETLANGUAGE (LANGUAGE VARCHAR(32) CHARACTER SET UTF8)
RETURNS (
    TRANSLATION VARCHAR(1024) CHARACTER SET UTF8,
    NAME        VARCHAR(128) CHARACTER SET UTF8,
    CONTROL     VARCHAR(64) CHARACTER SET UTF8
)
AS
BEGIN
    FOR SELECT CASE UPPER(:LANGUAGE)
                   WHEN 'ENGLISH' THEN L.ENGLISH
                   WHEN 'POLISH'  THEN L.POLISH
                   WHEN 'ITALIAN' THEN L.ITALIAN
                   WHEN 'GERMAN'  THEN L.GERMAN
                   WHEN 'PERSIAN' THEN L.PERSIAN
               END,
               L.NAME, L.CONTROL
          FROM LANG L
          INTO :TRANSLATION, :NAME, :CONTROL
    DO
        SUSPEND;
END^

SET TERM ; ^

COMMIT;


/* About */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('About', 'lblEdition', 'Edition:', NULL, 'Edizione:', 'Edition:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('About', 'lblVersion', 'Version:', NULL, 'Versione:', 'Version:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('About', 'lblVersionDate', 'Release date:', NULL, 'Data di rilascio:', _UTF8 'Veröffentlichungsdatum:', NULL);

/* addAttachment */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('addAttachment', 'question', 'Do you want to delete the original file after attaching it?', NULL, 'Vuoi eliminare il file originale dopo averlo allegato?', _UTF8 'Möchten Sie die Originaldatei nach dem Anhängen löschen?', NULL);

/* AddBinder */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddBinder', 'lblChooseIcon', 'Choose an icon', NULL, 'Scegli un''icona', _UTF8 'Symbol auswählen', NULL);

/* AddContact */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'AddContact', 'Contact', NULL, 'Contatto', 'Kontakt', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'AddContact_add', 'Add contact', NULL, 'Aggiungi contatto', _UTF8 'Kontakt hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'AddContact_edit', 'Edit contact', NULL, 'Modifica contatto', 'Kontakt bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'bwsBrowse', 'Browse...', NULL, 'Sfoglia...', 'Durchsuchen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'bwsSave', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lAddress', 'Address:', NULL, 'Indirizzo:', 'Adresse:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lblLogo', 'Logo:', NULL, 'Logo:', 'Logo:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lCity', 'City:', NULL, _UTF8 'Città:', 'Ort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lCompany', 'Company:', NULL, 'Azienda:', 'Firma:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lEmail', 'E-mail:', NULL, 'E-mail:', 'E-Mail:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lName', 'First name:', NULL, 'Nome:', 'Vorname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lPostalCode', 'Postal code:', NULL, 'CAP:', 'Postleitzahl:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lSurname', 'Last name:', NULL, 'Cognome:', 'Nachname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lTel1', 'Phone 1:', NULL, 'Telefono 1:', 'Telefon 1:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'lTel2', 'Phone 2:', NULL, 'Telefono 2:', 'Telefon 2:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'tpAddress', 'Address', NULL, 'Indirizzo', 'Adresse', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'tpContact', 'Contact details', NULL, 'Recapiti', 'Kontaktdaten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddContact', 'tpName', 'Name', NULL, 'Nome', 'Name', NULL);

/* AddDocTab */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocTab', 'bwsAddAttachment', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocTab', 'bwsCancelAddDocument', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocTab', 'bwsRemoveAttachment', 'Remove attachment', NULL, 'Rimuovi allegato', 'Anhang entfernen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocTab', 'bwsSaveDocument', 'Save document', NULL, 'Salva documento', 'Dokument speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocTab', 'bwsScanDocument', 'Scan', NULL, 'Scansiona', 'Scannen', NULL);

/* AddDocument */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocument', 'AddDocument_add', 'Add new document', NULL, 'Aggiungi nuovo documento', _UTF8 'Neues Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocument', 'AddDocument_edit', 'Edit document', NULL, 'Modifica documento', 'Dokument bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddDocument', 'checkSign', 'Sign document', NULL, 'Firma documento', 'Dokument signieren', NULL);

/* AddFolderAdmin */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'AddFolderAdmin', 'Folder', NULL, 'Cartella', 'Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'bwsAccept', 'OK', NULL, 'OK', 'OK', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'DelDoc', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'DelDocToolTip', 'Group can read, add, edit and delete documents', NULL, _UTF8 'Il gruppo può leggere, aggiungere, modificare ed eliminare documenti', _UTF8 'Die Gruppe kann Dokumente lesen, hinzufügen, bearbeiten und löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lblDelDoc', 'Delete', NULL, 'Eliminazione', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lblDelDocContent', 'Users can read, add, edit and delete documents.', NULL, 'Gli utenti possono leggere, aggiungere, modificare ed eliminare documenti.', _UTF8 'Benutzer können Dokumente lesen, hinzufügen, bearbeiten und löschen.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lblNoAccess', 'No access', NULL, 'Nessun accesso', 'Kein Zugriff', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lblNoAccessContent', 'Users cannot see this folder or its documents.', NULL, _UTF8 'Gli utenti non vedono questa cartella né i suoi documenti.', 'Benutzer sehen diesen Ordner und seine Dokumente nicht.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lblReadDoc', 'Read and edit', NULL, 'Lettura e modifica', 'Lesen und bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lblReadDocContent', 'Users can read, add and edit documents.', NULL, 'Gli utenti possono leggere, aggiungere e modificare documenti.', _UTF8 'Benutzer können Dokumente lesen, hinzufügen und bearbeiten.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'lName', 'Name:', NULL, 'Nome:', 'Name:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'NoAccess', 'No access', NULL, 'Nessun accesso', 'Kein Zugriff', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'NoAccessToolTip', 'Group has no access to this folder', NULL, 'Il gruppo non ha accesso a questa cartella', 'Die Gruppe hat keinen Zugriff auf diesen Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'ReadDoc', 'Read', NULL, 'Lettura', 'Lesen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'ReadDocToolTip', 'Group can read, add and edit documents', NULL, _UTF8 'Il gruppo può leggere, aggiungere e modificare documenti', _UTF8 'Die Gruppe kann Dokumente lesen, hinzufügen und bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'tlbAccess', 'Access rights', NULL, 'Diritti di accesso', 'Zugriffsrechte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddFolderAdmin', 'tlbNameAndIcon', 'Name and icon', NULL, 'Nome e icona', 'Name und Symbol', NULL);

/* AddGroup */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'AddGroup', 'Group', NULL, 'Gruppo', 'Gruppe', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'bwsCancel_tooltip', 'Close without saving', NULL, 'Chiudi senza salvare', _UTF8 'Ohne Speichern schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'bwsSave', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'GroupNameExist', 'A group with this name already exists.', NULL, _UTF8 'Esiste già un gruppo con questo nome.', 'Eine Gruppe mit diesem Namen existiert bereits.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'lblGroupName', 'Group name:', NULL, 'Nome del gruppo:', 'Gruppenname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddGroup', 'lblInfo', 'Enter a name for the group.', NULL, 'Inserisci un nome per il gruppo.', _UTF8 'Geben Sie einen Namen für die Gruppe ein.', NULL);

/* AddListValues */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddListValues', 'AddListValues', 'List values', NULL, 'Valori dell''elenco', 'Listenwerte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddListValues', 'bwsAddListAdd', 'Add', NULL, 'Aggiungi', _UTF8 'Hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddListValues', 'bwsAddListCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddListValues', 'bwsAddListDefault', 'Set as default', NULL, 'Imposta come predefinito', 'Als Standard festlegen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddListValues', 'bwsAddListDelete', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddListValues', 'bwsAddListDone', 'Done', NULL, 'Fatto', 'Fertig', NULL);

/* AddUser */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'AddUser', 'User', NULL, 'Utente', 'Benutzer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'bwsCancel_tooltip', 'Close without saving', NULL, 'Chiudi senza salvare', _UTF8 'Ohne Speichern schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'bwsSave', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'lblConfirmPassword', 'Confirm password:', NULL, 'Conferma password:', _UTF8 'Passwort bestätigen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'lblLogin', 'Login:', NULL, 'Login:', 'Login:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'lblPassword', 'Password:', NULL, 'Password:', 'Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'lblTypeLogin', 'Enter the user''s login and password.', NULL, 'Inserisci login e password dell''utente.', 'Geben Sie Login und Passwort des Benutzers ein.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AddUser', 'LoginExist', 'A user with this login already exists.', NULL, _UTF8 'Esiste già un utente con questo login.', 'Ein Benutzer mit diesem Login existiert bereits.', NULL);

/* adminPanel */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('adminPanel', 'allow', 'Allow deleting signed documents', NULL, 'Consenti l''eliminazione di documenti firmati', _UTF8 'Löschen signierter Dokumente erlauben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('adminPanel', 'cancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('adminPanel', 'histShow', 'Show signature history', NULL, 'Mostra cronologia firme', 'Signaturverlauf anzeigen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('adminPanel', 'save', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('adminPanel', 'signFile', 'Signatures', NULL, 'Firme', 'Signaturen', NULL);

/* ALL */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ALL', 'ALL', 'All', NULL, 'Tutti', 'Alle', NULL);

/* AllDocuments */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AllDocuments', 'AllDocuments', 'All documents', NULL, 'Tutti i documenti', 'Alle Dokumente', NULL);

/* AlreadyLoggedIn */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AlreadyLoggedIn', 'AlreadyLoggedIn', 'This user is already logged in.', NULL, _UTF8 'Questo utente è già collegato.', 'Dieser Benutzer ist bereits angemeldet.', NULL);

/* Application */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Application', 'ScannedDocument', 'Scanned document', NULL, 'Documento scansionato', 'Gescanntes Dokument', NULL);

/* ArchiveIT */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveIT', 'ArchiveIT', 'Archive', NULL, 'Archivio', 'Archiv', NULL);

/* ArchiveItMessage */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveItMessage', 'MessageABORT', 'Abort', NULL, 'Interrompi', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveItMessage', 'MessageCANCEL', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveItMessage', 'MessageIGNORE', 'Ignore', NULL, 'Ignora', 'Ignorieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveItMessage', 'MessageNO', 'No', NULL, 'No', 'Nein', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveItMessage', 'MessageRETRY', 'Retry', NULL, 'Riprova', 'Wiederholen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ArchiveItMessage', 'MessageYES', 'Yes', NULL, _UTF8 'Sì', 'Ja', NULL);

/* Authorization */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Authorization', 'AuthorizationProgress', 'Checking login and password...', NULL, 'Verifica di login e password...', _UTF8 'Login und Passwort werden geprüft...', NULL);

/* Autofilter */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Autofilter', 'Autofilter', 'Filter', NULL, 'Filtro', 'Filter', NULL);

/* AutoFilters */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFilters', 'DeleteQuestion', 'Do you want to delete the selected filter?', NULL, 'Eliminare il filtro selezionato?', _UTF8 'Möchten Sie den ausgewählten Filter löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFilters', 'SelectAutoFilter', 'Please select a filter first.', NULL, 'Seleziona prima un filtro.', _UTF8 'Bitte wählen Sie zuerst einen Filter aus.', NULL);

/* AutoFiltersRP */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFiltersRP', 'lblAddFilter', 'Add filter', NULL, 'Aggiungi filtro', _UTF8 'Filter hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFiltersRP', 'lblAutoFiltersTitle', 'Filters', NULL, 'Filtri', 'Filter', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFiltersRP', 'lblDelFilter', 'Delete filter', NULL, 'Elimina filtro', _UTF8 'Filter löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFiltersRP', 'lblFindFilter', 'Find filter', NULL, 'Trova filtro', 'Filter suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('AutoFiltersRP', 'lblRenameFilter', 'Rename filter', NULL, 'Rinomina filtro', 'Filter umbenennen', NULL);

/* Backup */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Backup', 'BackupFileNotExist', 'The backup file does not exist.', NULL, 'Il file di backup non esiste.', 'Die Sicherungsdatei existiert nicht.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Backup', 'lblDays', 'days', NULL, 'giorni', 'Tagen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Backup', 'lblReminder', 'Remind me in', NULL, 'Ricordamelo tra', 'Erinnern in', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Backup', 'Question', 'Do you want to make a backup copy of the database', NULL, 'Vuoi creare una copia di backup del database', _UTF8 'Möchten Sie eine Sicherungskopie dieser Datenbank erstellen:', NULL);

/* BackupAndRestore */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsBrowseButton', 'Browse...', NULL, 'Sfoglia...', 'Durchsuchen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsEndButton', 'Finish', NULL, 'Fine', 'Fertig', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsFolderCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsFolderNext', 'Next >', NULL, 'Avanti >', 'Weiter >', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsMakeCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsMakePrev', '< Back', NULL, '< Indietro', _UTF8 '< Zurück', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsMakeStart', 'Start', NULL, 'Avvia', 'Starten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsPasswordCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsPasswordNext', 'Next >', NULL, 'Avanti >', 'Weiter >', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'bwsPasswordPrev', '< Back', NULL, '< Indietro', _UTF8 '< Zurück', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'form_backup', 'Create backup', NULL, 'Crea backup', 'Sicherung erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'form_restore', 'Restore backup', NULL, 'Ripristina backup', 'Sicherung wiederherstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblConfirmPassword', 'Confirm password:', NULL, 'Conferma password:', _UTF8 'Passwort bestätigen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblEnd_backup', 'The backup was created successfully.', NULL, _UTF8 'Il backup è stato creato correttamente.', 'Die Sicherung wurde erfolgreich erstellt.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblEnd_restore', 'The database was restored successfully.', NULL, _UTF8 'Il database è stato ripristinato correttamente.', 'Die Datenbank wurde erfolgreich wiederhergestellt.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblFolderText_backup', 'Choose where to save the backup file.', NULL, 'Scegli dove salvare il file di backup.', _UTF8 'Wählen Sie, wo die Sicherungsdatei gespeichert werden soll.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblFolderText_restore', 'Choose the backup file to restore.', NULL, 'Scegli il file di backup da ripristinare.', _UTF8 'Wählen Sie die wiederherzustellende Sicherungsdatei.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblMakeLabel_backup', 'Click Start to create the backup.', NULL, 'Fai clic su Avvia per creare il backup.', 'Klicken Sie auf Starten, um die Sicherung zu erstellen.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblMakeLabel_restore', 'Click Start to restore the backup.', NULL, 'Fai clic su Avvia per ripristinare il backup.', 'Klicken Sie auf Starten, um die Sicherung wiederherzustellen.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'lblPassword', 'Password:', NULL, 'Password:', 'Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'rbPassword', 'Protect with a password', NULL, 'Proteggi con password', _UTF8 'Mit Passwort schützen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'rbWithoutPassword', 'No password', NULL, 'Senza password', 'Ohne Passwort', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'RestoreQuestDate1', 'The selected backup was made on', NULL, _UTF8 'Il backup selezionato è stato creato il', _UTF8 'Die ausgewählte Sicherung wurde erstellt am', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'RestoreQuestDate2', 'Do you want to restore it? The current data will be replaced.', NULL, 'Vuoi ripristinarlo? I dati attuali verranno sostituiti.', _UTF8 'Möchten Sie sie wiederherstellen? Die aktuellen Daten werden ersetzt.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'tbEndTitle_backup', 'Backup finished', NULL, 'Backup completato', 'Sicherung abgeschlossen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'tbEndTitle_restore', 'Restore finished', NULL, 'Ripristino completato', 'Wiederherstellung abgeschlossen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'tbFolderTitle_backup', 'Backup location', NULL, 'Percorso del backup', 'Speicherort der Sicherung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'tbFolderTitle_restore', 'Backup file', NULL, 'File di backup', 'Sicherungsdatei', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'tbPassowrdTitle_backup', 'Backup password', NULL, 'Password del backup', 'Passwort der Sicherung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupAndRestore', 'tbPassowrdTitle_restore', 'Backup password', NULL, 'Password del backup', 'Passwort der Sicherung', NULL);

/* BackupDir */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupDir', 'BackupDir', 'Backup folder:', NULL, 'Cartella di backup:', 'Sicherungsordner:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BackupDir', 'ChooseBackupDir', 'Choose a folder for the backup of', NULL, 'Scegli una cartella per il backup di', _UTF8 'Wählen Sie einen Ordner für die Sicherung von', NULL);

/* Binder */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Binder', 'Binder', 'Binder', NULL, 'Raccoglitore', 'Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Binder', 'BinderCannotRemoveLast', 'The last binder on a shelf cannot be removed.', NULL, _UTF8 'Non è possibile rimuovere l''ultimo raccoglitore di uno scaffale.', 'Der letzte Aktenordner eines Regals kann nicht entfernt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Binder', 'BinderRemove', 'Do you want to remove the selected binder?', NULL, 'Vuoi rimuovere il raccoglitore selezionato?', _UTF8 'Möchten Sie den ausgewählten Aktenordner entfernen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Binder', 'BinderRemoveStart', 'All documents in this binder will be deleted. Do you want to continue?', NULL, 'Tutti i documenti di questo raccoglitore verranno eliminati. Vuoi continuare?', _UTF8 'Alle Dokumente in diesem Aktenordner werden gelöscht. Möchten Sie fortfahren?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Binder', 'NewBinder', 'New binder', NULL, 'Nuovo raccoglitore', 'Neuer Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Binder', 'SelectBinder', 'Please select a binder first.', NULL, 'Seleziona prima un raccoglitore.', _UTF8 'Bitte wählen Sie zuerst einen Aktenordner aus.', NULL);

/* BindersRP */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblBinderTitle', 'Binders', NULL, 'Raccoglitori', 'Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegAddLeftText', 'Add binder on the left', NULL, 'Aggiungi raccoglitore a sinistra', _UTF8 'Aktenordner links hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegAddRightText', 'Add binder on the right', NULL, 'Aggiungi raccoglitore a destra', _UTF8 'Aktenordner rechts hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegDelText', 'Delete binder', NULL, 'Elimina raccoglitore', _UTF8 'Aktenordner löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegEditText', 'Edit binder', NULL, 'Modifica raccoglitore', 'Aktenordner bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegFindDocText', 'Find document', NULL, 'Trova documento', 'Dokument suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegFindText', 'Find binder', NULL, 'Trova raccoglitore', 'Aktenordner suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegMoveLeftText', 'Move binder left', NULL, 'Sposta raccoglitore a sinistra', 'Aktenordner nach links verschieben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblSegMoveRightText', 'Move binder right', NULL, 'Sposta raccoglitore a destra', 'Aktenordner nach rechts verschieben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('BindersRP', 'lblTabAddText', 'Add tab', NULL, 'Aggiungi separatore', _UTF8 'Register hinzufügen', NULL);

/* CannotOpen */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('CannotOpen', 'CannotOpenNewerDB', 'This database was created by a newer version of the program and cannot be opened.', NULL, _UTF8 'Questo database è stato creato con una versione più recente del programma e non può essere aperto.', _UTF8 'Diese Datenbank wurde mit einer neueren Programmversion erstellt und kann nicht geöffnet werden.', NULL);

/* ChangeAdminPassword */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'bwsChange', 'Change', NULL, 'Cambia', _UTF8 'Ändern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'ChangeAdminPassword', 'Change administrator password', NULL, 'Cambia password amministratore', _UTF8 'Administratorpasswort ändern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'lblConfirmNewPassword', 'Confirm new password:', NULL, 'Conferma nuova password:', _UTF8 'Neues Passwort bestätigen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'lblNewPassword', 'New password:', NULL, 'Nuova password:', 'Neues Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'lblPassword', 'Current password:', NULL, 'Password attuale:', 'Aktuelles Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'lblPasswordIncorrect', 'The password is incorrect or the new passwords do not match.', NULL, _UTF8 'La password non è corretta oppure le nuove password non coincidono.', _UTF8 'Das Passwort ist falsch oder die neuen Passwörter stimmen nicht überein.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeAdminPassword', 'lblTypeLogin', 'Enter the current password and the new password.', NULL, 'Inserisci la password attuale e quella nuova.', 'Geben Sie das aktuelle und das neue Passwort ein.', NULL);

/* ChangeFbPassword */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ChangeFbPassword', 'ChangeFbPassword', 'Change database server password', NULL, 'Cambia password del server database', _UTF8 'Passwort des Datenbankservers ändern', NULL);

/* cmsAttList */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListAdd', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListDel', 'Delete attachment', NULL, 'Elimina allegato', _UTF8 'Anhang löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListPreview', 'Preview', NULL, 'Anteprima', 'Vorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListSave', 'Save as...', NULL, 'Salva con nome...', 'Speichern unter...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListScan', 'Scan', NULL, 'Scansiona', 'Scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListSign', 'Sign', NULL, 'Firma', 'Signieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsAttList', 'tsmiAttListVerify', 'Verify signature', NULL, 'Verifica firma', _UTF8 'Signatur prüfen', NULL);

/* cmsContactsGridMenu */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'msgCannotDeleteContact', 'You are not allowed to delete this contact.', NULL, 'Non sei autorizzato a eliminare questo contatto.', _UTF8 'Sie dürfen diesen Kontakt nicht löschen.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'msgCannotEditContact', 'You are not allowed to edit this contact.', NULL, 'Non sei autorizzato a modificare questo contatto.', _UTF8 'Sie dürfen diesen Kontakt nicht bearbeiten.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'msgDeleteContact', 'This contact is used by documents and cannot be deleted.', NULL, _UTF8 'Questo contatto è usato da alcuni documenti e non può essere eliminato.', _UTF8 'Dieser Kontakt wird von Dokumenten verwendet und kann nicht gelöscht werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiAddContact', 'Add contact', NULL, 'Aggiungi contatto', _UTF8 'Kontakt hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiAddDoc', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiContactsHeaderExport', 'Export to Excel', NULL, 'Esporta in Excel', 'Nach Excel exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiContactsHeaderExportToText', 'Export to text file', NULL, 'Esporta in file di testo', 'In Textdatei exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiContactsHeaderPrint', 'Print', NULL, 'Stampa', 'Drucken', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiContactsHeaderPrintPreview', 'Print preview', NULL, 'Anteprima di stampa', 'Druckvorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiContactsHeaderVisible', 'Visible columns', NULL, 'Colonne visibili', 'Sichtbare Spalten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiDelContact', 'Delete contact', NULL, 'Elimina contatto', _UTF8 'Kontakt löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiEditContact', 'Edit contact', NULL, 'Modifica contatto', 'Kontakt bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsContactsGridMenu', 'tsmiShowDocs', 'Show documents', NULL, 'Mostra documenti', 'Dokumente anzeigen', NULL);

/* cmsFilter */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsFilter', 'msgCannotEditFilter', 'You are not allowed to edit this filter.', NULL, 'Non sei autorizzato a modificare questo filtro.', _UTF8 'Sie dürfen diesen Filter nicht bearbeiten.', NULL);

/* cmsGrid */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'deleteallfolderToolStripMenuItem', 'Remove from all folders', NULL, 'Rimuovi da tutte le cartelle', 'Aus allen Ordnern entfernen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridAddAtt', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridAddDoc', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridAddToFolder', 'Add to folder', NULL, 'Aggiungi alla cartella', _UTF8 'Zu Ordner hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridDelDoc', 'Delete document', NULL, 'Elimina documento', _UTF8 'Dokument löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridDelFromFolder', 'Remove from folder', NULL, 'Rimuovi dalla cartella', 'Aus Ordner entfernen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridEditDoc', 'Edit document', NULL, 'Modifica documento', 'Dokument bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridMoveToBinder', 'Move to binder', NULL, 'Sposta nel raccoglitore', 'In Aktenordner verschieben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridPreview', 'Preview', NULL, 'Anteprima', 'Vorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridPrint', 'Print', NULL, 'Stampa', 'Drucken', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridPrintPreview', 'Print preview', NULL, 'Anteprima di stampa', 'Druckvorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridScanDoc', 'Scan document', NULL, 'Scansiona documento', 'Dokument scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGrid', 'tsmiGridSign', 'Sign document', NULL, 'Firma documento', 'Dokument signieren', NULL);

/* cmsGridHeaderMenu */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGridHeaderMenu', 'tsmiGridHeaderExport', 'Export to Excel', NULL, 'Esporta in Excel', 'Nach Excel exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGridHeaderMenu', 'tsmiGridHeaderExportToText', 'Export to text file', NULL, 'Esporta in file di testo', 'In Textdatei exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGridHeaderMenu', 'tsmiGridHeaderPrint', 'Print', NULL, 'Stampa', 'Drucken', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGridHeaderMenu', 'tsmiGridHeaderPrintPreview', 'Print preview', NULL, 'Anteprima di stampa', 'Druckvorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsGridHeaderMenu', 'tsmiGridHeaderViewColumns', 'Visible columns', NULL, 'Colonne visibili', 'Sichtbare Spalten', NULL);

/* cmsPBox */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsPBox', 'tsmiPBoxDelPicture', 'Delete page', NULL, 'Elimina pagina', _UTF8 'Seite löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsPBox', 'tsmiPBoxPreviewScan', 'Preview', NULL, 'Anteprima', 'Vorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsPBox', 'tsmiPBoxPrintImage', 'Print', NULL, 'Stampa', 'Drucken', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsPBox', 'tsmiPBoxPrintPreviewImage', 'Print preview', NULL, 'Anteprima di stampa', 'Druckvorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsPBox', 'tsmiPBoxRotLeft', 'Rotate left', NULL, 'Ruota a sinistra', 'Nach links drehen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('cmsPBox', 'tsmiPBoxRotRight', 'Rotate right', NULL, 'Ruota a destra', 'Nach rechts drehen', NULL);

/* Connect */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Connect', 'ConnectFailedP1', 'Cannot connect to server', NULL, 'Impossibile connettersi al server', 'Keine Verbindung zum Server', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Connect', 'ConnectFailedP2', '(check the server name and try again).', NULL, '(controlla il nome del server e riprova).', _UTF8 '(prüfen Sie den Servernamen und versuchen Sie es erneut).', NULL);

/* Contact */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Contact', 'Contact', 'Contact', NULL, 'Contatto', 'Kontakt', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Contact', 'SelectContact', 'Please select a contact first.', NULL, 'Seleziona prima un contatto.', _UTF8 'Bitte wählen Sie zuerst einen Kontakt aus.', NULL);

/* ContactFields */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'ADDRESS', 'Address', NULL, 'Indirizzo', 'Adresse', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'CITY', 'City', NULL, _UTF8 'Città', 'Ort', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'COMPANY', 'Company', NULL, 'Azienda', 'Firma', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'EMAIL', 'E-mail', NULL, 'E-mail', 'E-Mail', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'FAX', 'Fax', NULL, 'Fax', 'Fax', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'ID', 'ID', NULL, 'ID', 'ID', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'MOBILE', 'Mobile', NULL, 'Cellulare', 'Mobiltelefon', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'NAME', 'First name', NULL, 'Nome', 'Vorname', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'POSTALCODE', 'Postal code', NULL, 'CAP', 'Postleitzahl', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'SURNAME', 'Last name', NULL, 'Cognome', 'Nachname', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'TAXID', 'Tax ID', NULL, 'Partita IVA', 'Steuernummer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'TEL1', 'Phone 1', NULL, 'Telefono 1', 'Telefon 1', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactFields', 'TEL2', 'Phone 2', NULL, 'Telefono 2', 'Telefon 2', NULL);

/* ContactPanel */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactPanel', 'Address', 'Address:', NULL, 'Indirizzo:', 'Adresse:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactPanel', 'Company', 'Company:', NULL, 'Azienda:', 'Firma:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactPanel', 'ContactTel', 'Phone:', NULL, 'Telefono:', 'Telefon:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactPanel', 'Email', 'E-mail:', NULL, 'E-mail:', 'E-Mail:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactPanel', 'Name', 'First name:', NULL, 'Nome:', 'Vorname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactPanel', 'Surname', 'Last name:', NULL, 'Cognome:', 'Nachname:', NULL);

/* Contacts */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Contacts', 'DeleteQuestion', 'Do you want to delete the selected contact?', NULL, 'Eliminare il contatto selezionato?', _UTF8 'Möchten Sie den ausgewählten Kontakt löschen?', NULL);

/* ContactsRP */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblAddContactTxt', 'Add contact', NULL, 'Aggiungi contatto', _UTF8 'Kontakt hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblContactDocsTxt', 'Contact''s documents', NULL, 'Documenti del contatto', 'Dokumente des Kontakts', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblContactText', 'Contacts', NULL, 'Contatti', 'Kontakte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblDelContactTxt', 'Delete contact', NULL, 'Elimina contatto', _UTF8 'Kontakt löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblEditContactTxt', 'Edit contact', NULL, 'Modifica contatto', 'Kontakt bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblExportContactTxt', 'Export contacts', NULL, 'Esporta contatti', 'Kontakte exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblFindContactTxt', 'Find contact', NULL, 'Trova contatto', 'Kontakt suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ContactsRP', 'lblImportContactTxt', 'Import contacts', NULL, 'Importa contatti', 'Kontakte importieren', NULL);

/* DatabasesMngr */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DatabasesMngr', 'bwsDrop', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DatabasesMngr', 'CannotConnect', 'Cannot connect to the database server.', NULL, 'Impossibile connettersi al server del database.', _UTF8 'Keine Verbindung zum Datenbankserver möglich.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DatabasesMngr', 'DatabasesMngr', 'Delete remote database', NULL, 'Elimina database remoto', _UTF8 'Entfernte Datenbank löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DatabasesMngr', 'DropSuccessful', 'The database was deleted.', NULL, _UTF8 'Il database è stato eliminato.', _UTF8 'Die Datenbank wurde gelöscht.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DatabasesMngr', 'DropUnsuccessful', 'The database could not be deleted.', NULL, 'Impossibile eliminare il database.', _UTF8 'Die Datenbank konnte nicht gelöscht werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DatabasesMngr', 'Question', 'Do you really want to delete this database? All its documents will be lost.', NULL, 'Eliminare davvero questo database? Tutti i suoi documenti andranno persi.', _UTF8 'Möchten Sie diese Datenbank wirklich löschen? Alle Dokumente gehen verloren.', NULL);

/* DataBaseVersion */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'bwsNO', 'No', NULL, 'No', 'Nein', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'bwsOK', 'Yes', NULL, _UTF8 'Sì', 'Ja', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'DataBaseVersion', 'Database version', NULL, 'Versione del database', 'Datenbankversion', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'lblCancel', 'Cancel - do not update the database.', NULL, 'Annulla - non aggiornare il database.', 'Abbrechen - die Datenbank nicht aktualisieren.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'lblDataBaseVersion', 'This database was created by an older version of the program and has to be updated.', NULL, _UTF8 'Questo database è stato creato con una versione precedente del programma e deve essere aggiornato.', _UTF8 'Diese Datenbank wurde mit einer älteren Programmversion erstellt und muss aktualisiert werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'lblNo', 'No - update the database without a backup copy.', NULL, 'No - aggiorna il database senza copia di backup.', 'Nein - die Datenbank ohne Sicherungskopie aktualisieren.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'lblQuestion', 'Do you want to make a backup copy of the database before the update?', NULL, 'Vuoi creare una copia di backup del database prima dell''aggiornamento?', _UTF8 'Möchten Sie vor der Aktualisierung eine Sicherungskopie der Datenbank erstellen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DataBaseVersion', 'lblYes', 'Yes - make a backup copy, then update the database.', NULL, _UTF8 'Sì - crea una copia di backup, poi aggiorna il database.', 'Ja - erst eine Sicherungskopie erstellen, dann die Datenbank aktualisieren.', NULL);

/* DefaultFields */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'ATTACHMENTS', 'Attachments', NULL, 'Allegati', _UTF8 'Anhänge', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'BINDER', 'Binder', NULL, 'Raccoglitore', 'Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'CONTRAHENTID', 'Contact', NULL, 'Contatto', 'Kontakt', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'DATEADD', 'Date added', NULL, 'Data di registrazione', 'Erfassungsdatum', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'DATEIN', 'Document date', NULL, 'Data del documento', 'Dokumentdatum', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'DESCRIPTION', 'Description', NULL, 'Descrizione', 'Beschreibung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'DOCTYPE', 'Document type', NULL, 'Tipo di documento', 'Dokumenttyp', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'FOLDER', 'Folder', NULL, 'Cartella', 'Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'ID', 'Document no.', NULL, 'N. documento', 'Dokument-Nr.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'TITLE', 'Document', NULL, 'Documento', 'Dokument', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DefaultFields', 'TYPE', 'Type', NULL, 'Tipo', 'Typ', NULL);

/* DelAttachment */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelAttachment', 'cannot', 'This attachment is signed and cannot be deleted.', NULL, _UTF8 'Questo allegato è firmato e non può essere eliminato.', _UTF8 'Dieser Anhang ist signiert und kann nicht gelöscht werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelAttachment', 'signature', 'This is a signature file. Do you want to delete it?', NULL, _UTF8 'Questo è un file di firma. Vuoi eliminarlo?', _UTF8 'Dies ist eine Signaturdatei. Möchten Sie sie löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelAttachment', 'signatureCannot', 'Signature files cannot be deleted.', NULL, 'I file di firma non possono essere eliminati.', _UTF8 'Signaturdateien können nicht gelöscht werden.', NULL);

/* DelDoc */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelDoc', 'cannot', 'This document is signed and cannot be deleted.', NULL, _UTF8 'Questo documento è firmato e non può essere eliminato.', _UTF8 'Dieses Dokument ist signiert und kann nicht gelöscht werden.', NULL);

/* DelDocQuestion */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelDocQuestion', 'DelDocQuestion', 'Do you want to delete the selected document?', NULL, 'Eliminare il documento selezionato?', _UTF8 'Möchten Sie das ausgewählte Dokument löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelDocQuestion', 'signature', 'This document is signed. Do you want to delete it anyway?', NULL, _UTF8 'Questo documento è firmato. Vuoi eliminarlo comunque?', _UTF8 'Dieses Dokument ist signiert. Möchten Sie es trotzdem löschen?', NULL);

/* DelDocumentError */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelDocumentError', 'DelDocumentError', 'The document could not be deleted.', NULL, 'Impossibile eliminare il documento.', _UTF8 'Das Dokument konnte nicht gelöscht werden.', NULL);

/* DelScanPageError */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelScanPageError', 'DelScanPageError', 'The scanned page could not be deleted.', NULL, 'Impossibile eliminare la pagina scansionata.', _UTF8 'Die gescannte Seite konnte nicht gelöscht werden.', NULL);

/* DelShelfError */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('DelShelfError', 'DelShelfError', 'The shelf could not be deleted.', NULL, 'Impossibile eliminare lo scaffale.', _UTF8 'Das Regal konnte nicht gelöscht werden.', NULL);

/* Document */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Document', 'DocumentExist', 'This document no longer exists.', NULL, _UTF8 'Questo documento non esiste più.', 'Dieses Dokument existiert nicht mehr.', NULL);

/* ERROR */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'ATTACHEXIST1', 'The attachment', NULL, 'L''allegato', 'Der Anhang', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'ATTACHEXIST2', 'is already attached to this document.', NULL, _UTF8 'è già allegato a questo documento.', _UTF8 'ist diesem Dokument bereits angehängt.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTADD', 'Cannot add the item.', NULL, 'Impossibile aggiungere l''elemento.', _UTF8 'Das Element kann nicht hinzugefügt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTADDATTACHMENT', 'Cannot add the attachment.', NULL, 'Impossibile aggiungere l''allegato.', _UTF8 'Der Anhang kann nicht hinzugefügt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTCANCEL', 'Cannot cancel the operation.', NULL, 'Impossibile annullare l''operazione.', 'Der Vorgang kann nicht abgebrochen werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTCHANGEDOCUMENT', 'Cannot save the changes to the document.', NULL, 'Impossibile salvare le modifiche al documento.', _UTF8 'Die Änderungen am Dokument können nicht gespeichert werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTCREATECOMMAND', 'Cannot create the database command.', NULL, 'Impossibile creare il comando per il database.', 'Der Datenbankbefehl kann nicht erstellt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTCREATEDATABASE', 'Cannot create the database.', NULL, 'Impossibile creare il database.', 'Die Datenbank kann nicht erstellt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTDELETE', 'Cannot delete the item.', NULL, 'Impossibile eliminare l''elemento.', _UTF8 'Das Element kann nicht gelöscht werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTLOADDOCUMENTFILEDS', 'Cannot load the document fields.', NULL, 'Impossibile caricare i campi del documento.', _UTF8 'Die Dokumentfelder können nicht geladen werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTMAKEOPERATION', 'The operation could not be completed.', NULL, 'Impossibile completare l''operazione.', _UTF8 'Der Vorgang konnte nicht ausgeführt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTOPENDATABASE', 'Cannot open the database:', NULL, 'Impossibile aprire il database:', _UTF8 'Die Datenbank kann nicht geöffnet werden:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTOPENFILE', 'Cannot open the file.', NULL, 'Impossibile aprire il file.', _UTF8 'Die Datei kann nicht geöffnet werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTQUERYDATABASE', 'Error while querying the database.', NULL, 'Errore durante l''interrogazione del database.', 'Fehler bei der Datenbankabfrage.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTREADATTACHMENT', 'Cannot read the attachment.', NULL, 'Impossibile leggere l''allegato.', 'Der Anhang kann nicht gelesen werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTREADDATABASE', 'Error while reading the database.', NULL, 'Errore durante la lettura del database.', 'Fehler beim Lesen der Datenbank.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTREADFILE', 'Cannot read the file.', NULL, 'Impossibile leggere il file.', 'Die Datei kann nicht gelesen werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTREMOVEATTACHMENT', 'Cannot remove the attachment.', NULL, 'Impossibile rimuovere l''allegato.', 'Der Anhang kann nicht entfernt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTSAVE', 'Cannot save the document.', NULL, 'Impossibile salvare il documento.', 'Das Dokument kann nicht gespeichert werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTSAVEFILE', 'Cannot save the file.', NULL, 'Impossibile salvare il file.', 'Die Datei kann nicht gespeichert werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'CANNOTWRITEFILE', 'Cannot write the file.', NULL, 'Impossibile scrivere il file.', 'Die Datei kann nicht geschrieben werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'DELETEBINDER', 'Do you want to delete the selected binder?', NULL, 'Eliminare il raccoglitore selezionato?', _UTF8 'Möchten Sie den ausgewählten Aktenordner löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'DELETEFOLDER', 'Do you want to delete the selected folder?', NULL, 'Eliminare la cartella selezionata?', _UTF8 'Möchten Sie den ausgewählten Ordner löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'DELETEGROUP', 'Do you want to delete the selected group?', NULL, 'Eliminare il gruppo selezionato?', _UTF8 'Möchten Sie die ausgewählte Gruppe löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'DELETETYPE', 'Do you want to delete this document type? All documents of this type will be deleted too.', NULL, 'Eliminare questo tipo di documento? Verranno eliminati anche tutti i documenti di questo tipo.', _UTF8 'Möchten Sie diesen Dokumenttyp löschen? Alle Dokumente dieses Typs werden ebenfalls gelöscht.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'DELETEUSER', 'Do you want to delete the selected user?', NULL, 'Eliminare l''utente selezionato?', _UTF8 'Möchten Sie den ausgewählten Benutzer löschen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'NameTooLong', 'The name is too long.', NULL, _UTF8 'Il nome è troppo lungo.', 'Der Name ist zu lang.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'NEWDATABASE', 'You are working in the default database. Do you want to save it under a new name first?', NULL, 'Stai lavorando nel database predefinito. Vuoi prima salvarlo con un nuovo nome?', _UTF8 'Sie arbeiten in der Standarddatenbank. Möchten Sie sie zuerst unter einem neuen Namen speichern?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'RestoreFault', 'The database could not be restored.', NULL, 'Impossibile ripristinare il database.', 'Die Datenbank konnte nicht wiederhergestellt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'SELECTATTACH', 'Please select an attachment first.', NULL, 'Seleziona prima un allegato.', _UTF8 'Bitte wählen Sie zuerst einen Anhang aus.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ERROR', 'WRONGNAME', 'This name is already in use. Please choose another one.', NULL, _UTF8 'Questo nome è già in uso. Scegline un altro.', _UTF8 'Dieser Name wird bereits verwendet. Bitte wählen Sie einen anderen.', NULL);

/* EXCEL */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('EXCEL', 'ExportError', 'The export failed.', NULL, 'Esportazione non riuscita.', 'Der Export ist fehlgeschlagen.', NULL);

/* ExportBinder */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ExportBinder', 'bwsExport', 'Export', NULL, 'Esporta', 'Exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ExportBinder', 'ExportBinder', 'Export to folder', NULL, 'Esporta in cartella', 'In Ordner exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ExportBinder', 'ExportChoosePath', 'Please choose a target folder.', NULL, 'Scegli una cartella di destinazione.', _UTF8 'Bitte wählen Sie einen Zielordner.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ExportBinder', 'ExportDone', 'The export is complete.', NULL, 'Esportazione completata.', 'Der Export ist abgeschlossen.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ExportBinder', 'lblCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ExportBinder', 'lblDirectoryName', 'Target folder:', NULL, 'Cartella di destinazione:', 'Zielordner:', NULL);

/* FieldsDB */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDBANKACCOUNT', 'Account', NULL, 'Conto', 'Konto', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDBANKACCOUNTBALANCE', 'Account balance', NULL, 'Saldo del conto', 'Kontostand', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDCONVALUE', 'Value', NULL, 'Valore', 'Wert', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDFACCURRENCY', 'Currency', NULL, 'Valuta', _UTF8 'Währung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDFACCURRENCY_COMBO1', 'PLN', NULL, 'PLN', 'PLN', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDFACCURRENCY_COMBO2', 'USD', NULL, 'USD', 'USD', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDFACCURRENCY_COMBO3', 'EUR', NULL, 'EUR', 'EUR', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDFACCURRENCY_COMBO4', 'GBP', NULL, 'GBP', 'GBP', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDFACVALUE', 'Total', NULL, 'Totale', 'Summe', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDLETREFERENCENUMBER', 'Reference number', NULL, 'Numero di riferimento', 'Aktenzeichen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDTAXAMOUNT', 'Amount', NULL, 'Importo', 'Betrag', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'FLDTAXPAYMENTDATE', 'Payment date', NULL, 'Data di pagamento', 'Zahlungsdatum', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'INOUT', 'Incoming/outgoing', NULL, 'In entrata/in uscita', 'Eingehend/ausgehend', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'INOUT_COMBO1', 'Incoming', NULL, 'In entrata', 'Eingehend', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'INOUT_COMBO2', 'Outgoing', NULL, 'In uscita', 'Ausgehend', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'NUMBER', 'Number', NULL, 'Numero', 'Nummer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldsDB', 'PERIOD', 'Period', NULL, 'Periodo', 'Zeitraum', NULL);

/* FieldType */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldType', 'c', 'List', NULL, 'Elenco', 'Liste', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldType', 'd', 'Date', NULL, 'Data', 'Datum', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldType', 'n', 'Number', NULL, 'Numero', 'Zahl', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FieldType', 's', 'Text', NULL, 'Testo', 'Text', NULL);

/* FILTERS */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'AND', 'and', NULL, 'e', 'und', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'CONTAINS', 'contains', NULL, 'contiene', _UTF8 'enthält', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'DOESNT_CONTAIN', 'does not contain', NULL, 'non contiene', _UTF8 'enthält nicht', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'ENDS_WITH', 'ends with', NULL, 'termina con', 'endet mit', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'IS_EQUAL', 'is equal to', NULL, _UTF8 'è uguale a', 'ist gleich', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'IS_GREATER', 'is greater than', NULL, _UTF8 'è maggiore di', _UTF8 'ist größer als', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'IS_GREATER_OR_EQUAL', 'is greater than or equal to', NULL, _UTF8 'è maggiore o uguale a', _UTF8 'ist größer oder gleich', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'IS_LESS', 'is less than', NULL, _UTF8 'è minore di', 'ist kleiner als', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'IS_LESS_OR_EQUAL', 'is less than or equal to', NULL, _UTF8 'è minore o uguale a', 'ist kleiner oder gleich', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'IS_NOT_EQUAL', 'is not equal to', NULL, _UTF8 'è diverso da', 'ist ungleich', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'OR', 'or', NULL, 'o', 'oder', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FILTERS', 'STARTS_WITH', 'starts with', NULL, 'inizia con', 'beginnt mit', NULL);

/* Find */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Find', 'Find', 'Search', NULL, 'Cerca', 'Suchen', NULL);

/* FindAutoFilter */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindAutoFilter', 'FindAutoFilter', 'Find filter', NULL, 'Trova filtro', 'Filter suchen', NULL);

/* FindBinder */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindBinder', 'FindBinder', 'Find binder', NULL, 'Trova raccoglitore', 'Aktenordner suchen', NULL);

/* FindContact */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContact', 'bwsAddContact', 'Add', NULL, 'Aggiungi', _UTF8 'Hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContact', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContact', 'bwsDeleteContact', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContact', 'bwsEditContact', 'Edit', NULL, 'Modifica', 'Bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContact', 'bwsOK', 'OK', NULL, 'OK', 'OK', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContact', 'FindContact', 'Find contact', NULL, 'Trova contatto', 'Kontakt suchen', NULL);

/* FindContactFromPanel */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindContactFromPanel', 'FindContactFromPanel', 'Find contact', NULL, 'Trova contatto', 'Kontakt suchen', NULL);

/* FindDoc */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'bwsBrowse', 'Browse...', NULL, 'Sfoglia...', 'Durchsuchen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'bwsGoTo', 'Go to document', NULL, 'Vai al documento', 'Zum Dokument', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'bwsShowResult', 'Show results', NULL, 'Mostra risultati', 'Ergebnisse anzeigen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'FindDoc', 'Find document', NULL, 'Trova documento', 'Dokument suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'lblResultSearch', 'Search results', NULL, 'Risultati della ricerca', 'Suchergebnisse', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'lblSince', 'From:', NULL, 'Da:', 'Von:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDoc', 'lblTo', 'To:', NULL, 'A:', 'Bis:', NULL);

/* FindDocument */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDocument', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDocument', 'bwsFind', 'Find', NULL, 'Trova', 'Suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDocument', 'FindDocument', 'Find document', NULL, 'Trova documento', 'Dokument suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDocument', 'lblFind', 'Search for:', NULL, 'Cerca:', 'Suchen nach:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindDocument', 'lblName', 'Field:', NULL, 'Campo:', 'Feld:', NULL);

/* FindFolder */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindFolder', 'FindFolder', 'Find folder', NULL, 'Trova cartella', 'Ordner suchen', NULL);

/* FindShelf */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindShelf', 'FindShelf', 'Find shelf', NULL, 'Trova scaffale', 'Regal suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindShelf', 'ShelfName', 'Shelf name', NULL, 'Nome dello scaffale', 'Regalname', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FindShelf', 'ShelfPosition', 'Position', NULL, 'Posizione', 'Position', NULL);

/* Folder */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Folder', 'Folder', 'Folder', NULL, 'Cartella', 'Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Folder', 'NewFolder', 'New folder', NULL, 'Nuova cartella', 'Neuer Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Folder', 'SelectFolder', 'Please select a folder first.', NULL, 'Seleziona prima una cartella.', _UTF8 'Bitte wählen Sie zuerst einen Ordner aus.', NULL);

/* FolderMngr */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'ADD_BUTTON', 'Add', NULL, 'Aggiungi', _UTF8 'Hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'ADD_SUBFOLDER_BUTTON', 'Add subfolder', NULL, 'Aggiungi sottocartella', _UTF8 'Unterordner hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'AllFolders', 'All folders', NULL, 'Tutte le cartelle', 'Alle Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'BINDER_EXISTS', 'A binder with this name already exists.', NULL, _UTF8 'Esiste già un raccoglitore con questo nome.', 'Ein Aktenordner mit diesem Namen existiert bereits.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'DEL_BUTTON', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'EDIT_BUTTON', 'Rename', NULL, 'Rinomina', 'Umbenennen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'FOLDER_EXISTS', 'A folder with this name already exists.', NULL, _UTF8 'Esiste già una cartella con questo nome.', 'Ein Ordner mit diesem Namen existiert bereits.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'FORM_BINDERS', 'Binders', NULL, 'Raccoglitori', 'Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'FORM_FOLDERS', 'Folders', NULL, 'Cartelle', 'Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FolderMngr', 'OK_BUTTON', 'OK', NULL, 'OK', 'OK', NULL);

/* Folders */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Folders', 'DeleteQuestion', 'Do you want to delete the selected folder?', NULL, 'Eliminare la cartella selezionata?', _UTF8 'Möchten Sie den ausgewählten Ordner löschen?', NULL);

/* FoldersRP */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FoldersRP', 'lblFolAddText', 'Add folder', NULL, 'Aggiungi cartella', _UTF8 'Ordner hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FoldersRP', 'lblFolDelText', 'Delete folder', NULL, 'Elimina cartella', _UTF8 'Ordner löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FoldersRP', 'lblFolderText', 'Folders', NULL, 'Cartelle', 'Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FoldersRP', 'lblFolEditText', 'Rename folder', NULL, 'Rinomina cartella', 'Ordner umbenennen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FoldersRP', 'lblFolExportText', 'Export folder', NULL, 'Esporta cartella', 'Ordner exportieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('FoldersRP', 'lblFolSearchText', 'Find folder', NULL, 'Trova cartella', 'Ordner suchen', NULL);

/* GridRP */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('GridRP', 'AddAtt', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('GridRP', 'AddDoc', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('GridRP', 'DelAtt', 'Delete attachment', NULL, 'Elimina allegato', _UTF8 'Anhang löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('GridRP', 'DelDoc', 'Delete document', NULL, 'Elimina documento', _UTF8 'Dokument löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('GridRP', 'EditDoc', 'Edit document', NULL, 'Modifica documento', 'Dokument bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('GridRP', 'Scan', 'Scan document', NULL, 'Scansiona documento', 'Dokument scannen', NULL);

/* IconSelect */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('IconSelect', 'CANCEL_BUTTON', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('IconSelect', 'FORM', 'Select icon', NULL, 'Seleziona icona', _UTF8 'Symbol auswählen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('IconSelect', 'NAME_LABEL', 'Name:', NULL, 'Nome:', 'Name:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('IconSelect', 'OK_BUTTON', 'OK', NULL, 'OK', 'OK', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('IconSelect', 'TBAR_CHOOSEICON', 'Choose an icon', NULL, 'Scegli un''icona', _UTF8 'Symbol auswählen', NULL);

/* ImportDatabaseForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportDatabaseForm', 'bwsImport', 'Import', NULL, 'Importa', 'Importieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportDatabaseForm', 'ImportDatabase', 'Import database', NULL, 'Importa database', 'Datenbank importieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportDatabaseForm', 'ImportDatabaseForm', 'Import database', NULL, 'Importa database', 'Datenbank importieren', NULL);

/* ImportLocalDatabase */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'bwsImport', 'Import', NULL, 'Importa', 'Importieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'ImportLocalDatabaseSuccessful', 'The database was imported successfully.', NULL, _UTF8 'Il database è stato importato correttamente.', 'Die Datenbank wurde erfolgreich importiert.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'ImportLocalDatabaseUnsuccessful', 'The database could not be imported.', NULL, 'Impossibile importare il database.', 'Die Datenbank konnte nicht importiert werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'ImportLocalDatabaseUnsuccessful2', 'The database could not be restored on the server.', NULL, 'Impossibile ripristinare il database sul server.', 'Die Datenbank konnte auf dem Server nicht wiederhergestellt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'lblDatabaseName', 'Database name:', NULL, 'Nome del database:', 'Datenbankname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'lblDatabasePath', 'Database file:', NULL, 'File del database:', 'Datenbankdatei:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDatabase', 'lblServerName', 'Server name:', NULL, 'Nome del server:', 'Servername:', NULL);

/* ImportLocalDB */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ImportLocalDB', 'ImportLocalDB', 'Import local database', NULL, 'Importa database locale', 'Lokale Datenbank importieren', NULL);

/* LocalBackup */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('LocalBackup', 'LocalBackup', 'Backup', NULL, 'Backup', 'Sicherung', NULL);

/* LogIn */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('LogIn', 'LogIn', '- logged in as', NULL, '- utente collegato:', '- angemeldet als', NULL);

/* LoginForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('LoginForm', 'lblCancelButton', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('LoginForm', 'lblLoginButton', 'Log in', NULL, 'Accedi', 'Anmelden', NULL);

/* MainForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'btAddDocument', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'btFindBinder', 'Find binder', NULL, 'Trova raccoglitore', 'Aktenordner suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'btFindDocument', 'Find document', NULL, 'Trova documento', 'Dokument suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'btFindFolder', 'Find folder', NULL, 'Trova cartella', 'Ordner suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'CantConnectLocal', 'Cannot open the local database.', NULL, 'Impossibile aprire il database locale.', _UTF8 'Die lokale Datenbank kann nicht geöffnet werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'CantConnectRemote', 'Cannot connect to the remote database.', NULL, 'Impossibile connettersi al database remoto.', _UTF8 'Keine Verbindung zur entfernten Datenbank möglich.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'lblBindersTop', 'Binders', NULL, 'Raccoglitori', 'Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'lblContactsTop', 'Contacts', NULL, 'Contatti', 'Kontakte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'lblFiltersTop', 'Filters', NULL, 'Filtri', 'Filter', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainForm', 'lblFoldersTop', 'Folders', NULL, 'Cartelle', 'Ordner', NULL);

/* MainMenu */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'englishToolStripMenuItem', 'English', NULL, 'Inglese', 'Englisch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'germanToolStripMenuItem', 'German', NULL, 'Tedesco', 'Deutsch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'helpToolStripMenuItem', 'Help', NULL, 'Guida', 'Hilfe', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'italianToolStripMenuItem', 'Italian', NULL, 'Italiano', 'Italienisch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'languageToolStripMenuItem', 'Language', NULL, 'Lingua', 'Sprache', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'newToolStripMenuItem', 'New database', NULL, 'Nuovo database', 'Neue Datenbank', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'openToolStripMenuItem', 'Open database', NULL, 'Apri database', _UTF8 'Datenbank öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'persianToolStripMenuItem', 'Persian', NULL, 'Persiano', 'Persisch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'polishToolStripMenuItem', 'Polish', NULL, 'Polacco', 'Polnisch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'recentToolStripMenuItem', 'Recent databases', NULL, 'Database recenti', _UTF8 'Zuletzt geöffnete Datenbanken', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tmsiMMenuAbout', 'About', NULL, 'Informazioni', 'Info', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiAdminPanel', 'Administrator panel', NULL, 'Pannello amministratore', 'Administratorbereich', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiCalendar', 'Calendar', NULL, 'Calendario', 'Kalender', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiCalGeorgian', 'Gregorian', NULL, 'Gregoriano', 'Gregorianisch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiCalPersian', 'Persian', NULL, 'Persiano', 'Persisch', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiChangeAdminPass', 'Change administrator password', NULL, 'Cambia password amministratore', _UTF8 'Administratorpasswort ändern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiChangeFbPass', 'Change database server password', NULL, 'Cambia password del server database', _UTF8 'Passwort des Datenbankservers ändern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiCreateBackup', 'Create backup', NULL, 'Crea backup', 'Sicherung erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiDelRemoteDB', 'Delete remote database', NULL, 'Elimina database remoto', _UTF8 'Entfernte Datenbank löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiExit', 'Exit', NULL, 'Esci', 'Beenden', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiImportLocalDB', 'Import local database', NULL, 'Importa database locale', 'Lokale Datenbank importieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiMMenuCloseDatabase', 'Close database', NULL, 'Chiudi database', _UTF8 'Datenbank schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiMMenuRegister', 'Register', NULL, 'Registra', 'Registrieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiMMenuUsersManager', 'User manager', NULL, 'Gestione utenti', 'Benutzerverwaltung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'tsmiRestoreBackupCopy', 'Restore backup', NULL, 'Ripristina backup', 'Sicherung wiederherstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('MainMenu', 'typeManagerToolStripMenuItem', 'Document types', NULL, 'Tipi di documento', 'Dokumenttypen', NULL);

/* NeedPassword */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('NeedPassword', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('NeedPassword', 'msbWrongPassword', 'Wrong password. Please try again.', NULL, 'Password errata. Riprova.', 'Falsches Passwort. Bitte versuchen Sie es erneut.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('NeedPassword', 'NeedPassword', 'Password required', NULL, 'Password richiesta', 'Passwort erforderlich', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('NeedPassword', 'tbPassword', 'Password', NULL, 'Password', 'Passwort', NULL);

/* NewVersion */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('NewVersion', 'NewVersionP1', 'A new version of', NULL, 'Una nuova versione di', 'Eine neue Version von', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('NewVersion', 'NewVersionP2', 'is available. Do you want to download it now?', NULL, _UTF8 'è disponibile. Vuoi scaricarla ora?', _UTF8 'ist verfügbar. Möchten Sie sie jetzt herunterladen?', NULL);

/* OpenDatabase */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabase', 'OpenStdBaseinProgress', 'Opening the default database...', NULL, 'Apertura del database predefinito...', _UTF8 'Standarddatenbank wird geöffnet...', NULL);

/* OpenDatabaseForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'bwsOpen', 'Open', NULL, 'Apri', _UTF8 'Öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'cbxRememberMe', 'Remember me', NULL, 'Ricordami', 'Angemeldet bleiben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblDatabaseName', 'Database:', NULL, 'Database:', 'Datenbank:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblDatabaseNameLocal', 'Database file:', NULL, 'File del database:', 'Datenbankdatei:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblDatabaseNameRemote', 'Database name:', NULL, 'Nome del database:', 'Datenbankname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblPassword', 'Password:', NULL, 'Password:', 'Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblServer', 'Location:', NULL, 'Posizione:', 'Speicherort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblServerName', 'Server name:', NULL, 'Nome del server:', 'Servername:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'lblUser', 'User:', NULL, 'Utente:', 'Benutzer:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'Local', 'Local', NULL, 'Locale', 'Lokal', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'OpenDatabaseForm', 'Open database', NULL, 'Apri database', _UTF8 'Datenbank öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OpenDatabaseForm', 'Remote', 'Remote', NULL, 'Remoto', 'Entfernt', NULL);

/* Options */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsBrowseAttFolder_tooltip', 'Choose the default folder for attachments', NULL, 'Scegli la cartella predefinita per gli allegati', _UTF8 'Standardordner für Anhänge auswählen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsCancel_tooltip', 'Close without saving changes', NULL, 'Chiudi senza salvare le modifiche', _UTF8 'Ohne Speichern der Änderungen schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsChangePassword', 'Change password', NULL, 'Cambia password', _UTF8 'Passwort ändern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsChangePassword_tooltip', 'Set or change the database password', NULL, 'Imposta o cambia la password del database', _UTF8 'Datenbankpasswort festlegen oder ändern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsRemovePassword', 'Remove password', NULL, 'Rimuovi password', 'Passwort entfernen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsSave', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsSave_tooltip', 'Save changes', NULL, 'Salva le modifiche', _UTF8 'Änderungen speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'bwsSelectFont_tooltip', 'Choose the font', NULL, 'Scegli il carattere', _UTF8 'Schriftart auswählen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'cbDefaultProfile_tooltip', 'Scan profile used by default', NULL, 'Profilo di scansione usato per impostazione predefinita', _UTF8 'Standardmäßig verwendetes Scanprofil', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'cbDefaultView_tooltip', 'View shown after the program starts', NULL, 'Vista mostrata all''avvio del programma', 'Ansicht nach dem Programmstart', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'cbEnableBackup', 'Remind me to make backups', NULL, 'Ricorda di eseguire i backup', 'An Sicherungen erinnern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'cbEnableBackup_tooltip', 'Show a backup reminder at regular intervals', NULL, 'Mostra un promemoria di backup a intervalli regolari', _UTF8 'In regelmäßigen Abständen an die Sicherung erinnern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'chboxDocumentField', 'Show document fields', NULL, 'Mostra i campi del documento', 'Dokumentfelder anzeigen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'chboxFitToScreen', 'Fit image to screen', NULL, 'Adatta immagine allo schermo', 'Bild an Bildschirm anpassen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'checkboxLastDatabase', 'Open the last used database at startup', NULL, 'Apri all''avvio l''ultimo database usato', _UTF8 'Beim Start die zuletzt verwendete Datenbank öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'checkboxLastDatabase_tooltip', 'If unchecked, the default database is opened', NULL, 'Se non selezionato, viene aperto il database predefinito', _UTF8 'Wenn deaktiviert, wird die Standarddatenbank geöffnet', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'checkboxOpenTab', 'Open views in new tabs', NULL, 'Apri le viste in nuove schede', _UTF8 'Ansichten in neuen Registerkarten öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'checkboxOpenTab_tooltip', 'Each view opens in its own tab', NULL, 'Ogni vista si apre in una scheda separata', _UTF8 'Jede Ansicht wird in einer eigenen Registerkarte geöffnet', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbAttachments', 'Attachments', NULL, 'Allegati', _UTF8 'Anhänge', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbDatabaseName', 'Database name', NULL, 'Nome del database', 'Datenbankname', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbDocumentField', 'Document fields', NULL, 'Campi del documento', 'Dokumentfelder', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbFitToScreen', 'Preview', NULL, 'Anteprima', 'Vorschau', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbFont', 'Font', NULL, 'Carattere', 'Schriftart', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbInitialView', 'Start view', NULL, 'Vista iniziale', 'Startansicht', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbLastDatabase', 'Database at startup', NULL, 'Database all''avvio', 'Datenbank beim Start', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbOpenTabs', 'Tabs', NULL, 'Schede', 'Registerkarten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'gbScanProfiles', 'Scan profile', NULL, 'Profilo di scansione', 'Scanprofil', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'lblBackupDays', 'Remind every (days):', NULL, 'Ricorda ogni (giorni):', 'Erinnern alle (Tage):', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'lblChangePassword', 'Database password:', NULL, 'Password del database:', 'Datenbankpasswort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'lblDatabaseName', 'Name:', NULL, 'Nome:', 'Name:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'lblFontName', 'Font:', NULL, 'Carattere:', 'Schriftart:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'lblFontSize', 'Size:', NULL, 'Dimensione:', _UTF8 'Größe:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'lblFontStyle', 'Style:', NULL, 'Stile:', 'Stil:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'Options', 'Options', NULL, 'Opzioni', 'Optionen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbBackupCurDB', 'Database folder', NULL, 'Cartella del database', 'Datenbankordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbBackupCustomFolder', 'Other folder', NULL, 'Altra cartella', 'Anderer Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbDefaultAttFolder', 'Default folder', NULL, 'Cartella predefinita', 'Standardordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbDefaultAttFolder_tooltip', 'Always start in the selected folder when adding attachments', NULL, 'Parti sempre dalla cartella selezionata quando aggiungi allegati', _UTF8 'Beim Hinzufügen von Anhängen immer im gewählten Ordner beginnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbLastAttFolder', 'Last used folder', NULL, 'Ultima cartella usata', 'Zuletzt verwendeter Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbLastAttFolder_tooltip', 'Start in the folder used last time when adding attachments', NULL, 'Parti dall''ultima cartella usata quando aggiungi allegati', _UTF8 'Beim Hinzufügen von Anhängen im zuletzt verwendeten Ordner beginnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbLastProfile', 'Last used profile', NULL, 'Ultimo profilo usato', 'Zuletzt verwendetes Profil', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbLastProfile_tooltip', 'Scan with the profile used last time', NULL, 'Scansiona con l''ultimo profilo usato', 'Mit dem zuletzt verwendeten Profil scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbSelectedProfile', 'Selected profile', NULL, 'Profilo selezionato', _UTF8 'Ausgewähltes Profil', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbSelectedProfile_tooltip', 'Always scan with the selected profile', NULL, 'Scansiona sempre con il profilo selezionato', _UTF8 'Immer mit dem ausgewählten Profil scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'rbSelectedView', 'Selected view:', NULL, 'Vista selezionata:', _UTF8 'Ausgewählte Ansicht:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpDatabase_title', 'Database', NULL, 'Database', 'Datenbank', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpDatabase_tooltip', 'Database settings', NULL, 'Impostazioni del database', 'Datenbankeinstellungen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpDocument_title', 'Document', NULL, 'Documento', 'Dokument', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpDocument_tooltip', 'Document settings', NULL, 'Impostazioni del documento', 'Dokumenteinstellungen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpScanProfiles_title', 'Scanning', NULL, 'Scansione', 'Scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpScanProfiles_tooltip', 'Scan settings', NULL, 'Impostazioni di scansione', 'Scaneinstellungen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpTabs_title', 'Tabs', NULL, 'Schede', 'Registerkarten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpTabs_tooltip', 'Tab settings', NULL, 'Impostazioni delle schede', 'Registerkarten-Einstellungen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Options', 'tpViews_title', 'Views', NULL, 'Viste', 'Ansichten', NULL);

/* OptionsForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('OptionsForm', 'VIEW_WELCOMESCREEN', 'Welcome screen', NULL, 'Schermata iniziale', 'Startbildschirm', NULL);

/* Password */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Password', 'AdminPassword', 'Administrator password:', NULL, 'Password amministratore:', 'Administratorpasswort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Password', 'IncorrectAdminPassword', 'The administrator password is incorrect.', NULL, _UTF8 'La password amministratore non è corretta.', 'Das Administratorpasswort ist falsch.', NULL);

/* Path */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Path', 'Path', 'Path', NULL, 'Percorso', 'Pfad', NULL);

/* PreviewDocTab */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsAddDocument', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsAddDocument_tooltip', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsAddNewAttachment', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsAddNewAttachment_tooltip', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsAddScan', 'Scan', NULL, 'Scansiona', 'Scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsAddScan_tooltip', 'Scan', NULL, 'Scansiona', 'Scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsDeleteAttachment', 'Delete attachment', NULL, 'Elimina allegato', _UTF8 'Anhang löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsDeleteAttachment_tooltip', 'Delete attachment', NULL, 'Elimina allegato', _UTF8 'Anhang löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsDeleteDocument', 'Delete document', NULL, 'Elimina documento', _UTF8 'Dokument löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewDocTab', 'bwsDeleteDocument_tooltip', 'Delete document', NULL, 'Elimina documento', _UTF8 'Dokument löschen', NULL);

/* PreviewPanel */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewPanel', 'bwsLeftButton_tooltip', 'Previous page', NULL, 'Pagina precedente', 'Vorherige Seite', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewPanel', 'bwsLeftEndButton_tooltip', 'First page', NULL, 'Prima pagina', 'Erste Seite', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewPanel', 'bwsRightButton_tooltip', 'Next page', NULL, 'Pagina successiva', _UTF8 'Nächste Seite', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('PreviewPanel', 'bwsRightEndButton_tooltip', 'Last page', NULL, 'Ultima pagina', 'Letzte Seite', NULL);

/* Question */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Question', 'DelAttachment', 'Do you want to remove the selected attachment?', NULL, 'Rimuovere l''allegato selezionato?', _UTF8 'Möchten Sie den ausgewählten Anhang entfernen?', NULL);

/* QuickFind */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('QuickFind', 'Find', 'Quick search', NULL, 'Ricerca rapida', 'Schnellsuche', NULL);

/* RegisterForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RegisterForm', 'lblCode', 'Registration code:', NULL, 'Codice di registrazione:', 'Registrierungscode:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RegisterForm', 'lblId', 'Computer ID:', NULL, 'ID computer:', 'Computer-ID:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RegisterForm', 'lblName', 'Name:', NULL, 'Nome:', 'Name:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RegisterForm', 'RegisterRefused', 'The registration code could not be verified.', NULL, 'Impossibile verificare il codice di registrazione.', _UTF8 'Der Registrierungscode konnte nicht überprüft werden.', NULL);

/* RemoteBackup */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'BackupFailed', 'The backup could not be created.', NULL, 'Impossibile creare il backup.', 'Die Sicherung konnte nicht erstellt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'BackupSuccessful', 'The backup was saved as', NULL, _UTF8 'Il backup è stato salvato come', 'Die Sicherung wurde gespeichert als', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'bwsBackup', 'Backup', NULL, 'Backup', 'Sichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'CantConnect', 'Cannot connect to the server.', NULL, 'Impossibile connettersi al server.', _UTF8 'Keine Verbindung zum Server möglich.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'lblDatabaseName', 'Database name:', NULL, 'Nome del database:', 'Datenbankname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'lblServerName', 'Server name:', NULL, 'Nome del server:', 'Servername:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'NoData', 'no data', NULL, 'nessun dato', 'keine Daten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'RecentBackupTime', 'Last backup:', NULL, 'Ultimo backup:', 'Letzte Sicherung:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'RecentCreateTime', 'Created:', NULL, 'Creato il:', 'Erstellt am:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteBackup', 'RemoteBackup', 'Backup of remote database', NULL, 'Backup del database remoto', 'Sicherung der entfernten Datenbank', NULL);

/* RemoteDatabaseForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteDatabaseForm', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteDatabaseForm', 'bwsOK', 'OK', NULL, 'OK', 'OK', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteDatabaseForm', 'lblCompName', 'Server name:', NULL, 'Nome del server:', 'Servername:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RemoteDatabaseForm', 'lblDatabaseName', 'Database name:', NULL, 'Nome del database:', 'Datenbankname:', NULL);

/* ReportTab */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ReportTab', 'bwsAddCondition', 'Add condition', NULL, 'Aggiungi condizione', _UTF8 'Bedingung hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ReportTab', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ReportTab', 'bwsSaveFilter', 'Save filter', NULL, 'Salva filtro', 'Filter speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ReportTab', 'lFilterName', 'Filter name:', NULL, 'Nome del filtro:', 'Filtername:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ReportTab', 'tbarConditions', 'Conditions', NULL, 'Condizioni', 'Bedingungen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ReportTab', 'tbarReportName', 'Filter', NULL, 'Filtro', 'Filter', NULL);

/* RestoreRemoteDB */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RestoreRemoteDB', 'bwsRestore', 'Restore', NULL, 'Ripristina', 'Wiederherstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RestoreRemoteDB', 'lblBackupFilePath', 'Backup file:', NULL, 'File di backup:', 'Sicherungsdatei:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RestoreRemoteDB', 'RestoreRemoteDB', 'Restore remote database', NULL, 'Ripristina database remoto', 'Entfernte Datenbank wiederherstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RestoreRemoteDB', 'RestoreSuccessful', 'The database was restored successfully.', NULL, _UTF8 'Il database è stato ripristinato correttamente.', 'Die Datenbank wurde erfolgreich wiederhergestellt.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('RestoreRemoteDB', 'RestoreUnsuccessful', 'The database could not be restored.', NULL, 'Impossibile ripristinare il database.', 'Die Datenbank konnte nicht wiederhergestellt werden.', NULL);

/* SaveDatabaseOption */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'bwsCancelName', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'bwsCreate', 'Create', NULL, 'Crea', 'Erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'bwsSelectIcon', 'Select icon...', NULL, 'Seleziona icona...', _UTF8 'Symbol auswählen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'CantConnectP1', 'Cannot connect to server', NULL, 'Impossibile connettersi al server', 'Keine Verbindung zum Server', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'CantConnectP2', 'Check the server name and your connection.', NULL, 'Controlla il nome del server e la connessione.', _UTF8 'Prüfen Sie den Servernamen und die Verbindung.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblChooseIcon', 'Icon:', NULL, 'Icona:', 'Symbol:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblConfirmPassword', 'Confirm password:', NULL, 'Conferma password:', _UTF8 'Passwort bestätigen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblDatabaseName', 'Database name:', NULL, 'Nome del database:', 'Datenbankname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblLoginIncorrect', 'Incorrect login or password.', NULL, 'Login o password non corretti.', 'Login oder Passwort falsch.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblLoginPasswordIncorrect', 'Enter your login and password for the server.', NULL, 'Inserisci login e password per il server.', _UTF8 'Geben Sie Login und Passwort für den Server ein.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblNotServerName', 'Please enter the server name.', NULL, 'Inserisci il nome del server.', 'Bitte geben Sie den Servernamen ein.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'lblPassword', 'Password:', NULL, 'Password:', 'Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'radioWithoutPassword', 'Without password', NULL, 'Senza password', 'Ohne Passwort', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'radioWithPassword', 'With password', NULL, 'Con password', 'Mit Passwort', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOption', 'titlebarNameAndIcon', 'Name and icon', NULL, 'Nome e icona', 'Name und Symbol', NULL);

/* SaveDatabaseOptions */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SaveDatabaseOptions', 'SaveDatabaseOptions', 'New database', NULL, 'Nuovo database', 'Neue Datenbank', NULL);

/* ScanForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'bwsSave', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'bwsScan', 'Scan', NULL, 'Scansiona', 'Scannen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'lblPages', 'Pages:', NULL, 'Pagine:', 'Seiten:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'lblProfile', 'Profile:', NULL, 'Profilo:', 'Profil:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'lblResolution', 'Resolution (dpi):', NULL, 'Risoluzione (dpi):', _UTF8 'Auflösung (dpi):', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'lblScanner', 'Scanner:', NULL, 'Scanner:', 'Scanner:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'MSG_ADDDOC_NOTUNIQUE_ID', 'A document with this number already exists. Do you want to save it anyway?', NULL, _UTF8 'Esiste già un documento con questo numero. Vuoi salvarlo comunque?', _UTF8 'Ein Dokument mit dieser Nummer existiert bereits. Möchten Sie es trotzdem speichern?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'MSG_ADDDOC_NULL_ID', 'Please enter the document number.', NULL, 'Inserisci il numero del documento.', 'Bitte geben Sie die Dokumentnummer ein.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'profile_another_options', 'Other settings', NULL, 'Altre impostazioni', 'Andere Einstellungen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'profile_color_image', 'Color image', NULL, 'Immagine a colori', 'Farbbild', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'profile_text_document', 'Text document', NULL, 'Documento di testo', 'Textdokument', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ScanForm', 'ScanForm', 'Scan', NULL, 'Scansione', 'Scannen', NULL);

/* SendMessage */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'bwsSendMessage', 'Send', NULL, 'Invia', 'Senden', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'Error', 'The message could not be sent.', NULL, 'Impossibile inviare il messaggio.', 'Die Nachricht konnte nicht gesendet werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'FinishBar', 'Message sent', NULL, 'Messaggio inviato', 'Nachricht gesendet', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'FinishText', 'Thank you. Your message has been sent.', NULL, _UTF8 'Grazie. Il tuo messaggio è stato inviato.', 'Vielen Dank. Ihre Nachricht wurde gesendet.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'lblMail', 'Your e-mail:', NULL, 'La tua e-mail:', 'Ihre E-Mail:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'lblMessage', 'Message:', NULL, 'Messaggio:', 'Nachricht:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'MessageSend', 'Your message has been sent.', NULL, _UTF8 'Il tuo messaggio è stato inviato.', 'Ihre Nachricht wurde gesendet.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'SendMessage', 'Send message', NULL, 'Invia messaggio', 'Nachricht senden', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'titlebarFinish', 'Finished', NULL, 'Completato', 'Fertig', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SendMessage', 'titlebarMessage', 'Message', NULL, 'Messaggio', 'Nachricht', NULL);

/* Shelf */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'ImportShelfError', 'The shelf could not be imported.', NULL, 'Impossibile importare lo scaffale.', 'Das Regal konnte nicht importiert werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'NewShelf', 'New shelf', NULL, 'Nuovo scaffale', 'Neues Regal', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'SelectShelf', 'Please select a shelf first.', NULL, 'Seleziona prima uno scaffale.', _UTF8 'Bitte wählen Sie zuerst ein Regal aus.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'Shelf', 'Shelf', NULL, 'Scaffale', 'Regal', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'ShelfCannotRemoveLast', 'The last shelf cannot be removed.', NULL, _UTF8 'L''ultimo scaffale non può essere rimosso.', 'Das letzte Regal kann nicht entfernt werden.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'ShelfExistP1', 'The shelf', NULL, 'Lo scaffale', 'Das Regal', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'ShelfExistP2', 'already exists.', NULL, _UTF8 'esiste già.', 'existiert bereits.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'ShelfRemove', 'Do you want to remove the selected shelf?', NULL, 'Rimuovere lo scaffale selezionato?', _UTF8 'Möchten Sie das ausgewählte Regal entfernen?', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Shelf', 'ShelfRemoveStart', 'All binders on this shelf and their documents will be deleted. Continue?', NULL, 'Tutti i raccoglitori di questo scaffale e i loro documenti verranno eliminati. Continuare?', _UTF8 'Alle Aktenordner in diesem Regal und ihre Dokumente werden gelöscht. Fortfahren?', NULL);

/* ShelfsRP */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfAddDownText', 'Add shelf below', NULL, 'Aggiungi scaffale sotto', _UTF8 'Regal darunter hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfAddUpText', 'Add shelf above', NULL, 'Aggiungi scaffale sopra', _UTF8 'Regal darüber hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfDelText', 'Delete shelf', NULL, 'Elimina scaffale', _UTF8 'Regal löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfFindDocText', 'Find document', NULL, 'Trova documento', 'Dokument suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfFindText', 'Find shelf', NULL, 'Trova scaffale', 'Regal suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfImportText', 'Import shelf', NULL, 'Importa scaffale', 'Regal importieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfMoveDownText', 'Move shelf down', NULL, _UTF8 'Sposta scaffale giù', 'Regal nach unten verschieben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfMoveUpText', 'Move shelf up', NULL, 'Sposta scaffale su', 'Regal nach oben verschieben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfRenameText', 'Rename shelf', NULL, 'Rinomina scaffale', 'Regal umbenennen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ShelfsRP', 'lblShelfTitle', 'Shelves', NULL, 'Scaffali', 'Regale', NULL);

/* Signature */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Signature', 'bwsAccept', 'Sign', NULL, 'Firma', 'Signieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Signature', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Signature', 'lblSignText', 'Sign document', NULL, 'Firma documento', 'Dokument signieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Signature', 'lChoose', 'Choose the attachments to sign:', NULL, 'Scegli gli allegati da firmare:', _UTF8 'Zu signierende Anhänge auswählen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Signature', 'SignFailed', 'The document could not be signed.', NULL, 'Impossibile firmare il documento.', 'Das Dokument konnte nicht signiert werden.', NULL);

/* SignHistory */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shAttachments', 'Attachments', NULL, 'Allegati', _UTF8 'Anhänge', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shDate', 'Date', NULL, 'Data', 'Datum', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shDeleted', 'Deleted', NULL, 'Eliminato', _UTF8 'Gelöscht', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shOperation', 'Operation', NULL, 'Operazione', 'Vorgang', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shSignatureFile', 'Signature file', NULL, 'File di firma', 'Signaturdatei', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shSigned', 'Signed', NULL, 'Firmato', 'Signiert', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shUser', 'User', NULL, 'Utente', 'Benutzer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shVerifyS', 'Verified: valid', NULL, 'Verificato: valido', _UTF8 'Geprüft: gültig', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'shVerifyUnS', 'Verified: invalid', NULL, 'Verificato: non valido', _UTF8 'Geprüft: ungültig', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SignHistory', 'signHistory', 'Signature history', NULL, 'Cronologia delle firme', 'Signaturverlauf', NULL);

/* SplashScreen */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'bwsQuit', 'Quit', NULL, 'Esci', 'Beenden', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'bwsRegister', 'Register', NULL, 'Registra', 'Registrieren', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'CheckComponents', 'Checking components...', NULL, 'Verifica dei componenti...', _UTF8 'Komponenten werden geprüft...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'EndTrial', 'The trial period has ended. Please register the program.', NULL, _UTF8 'Il periodo di prova è terminato. Registra il programma.', 'Der Testzeitraum ist abgelaufen. Bitte registrieren Sie das Programm.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'lblLoginToDatabase', 'Log in to database', NULL, 'Accesso al database', 'Anmeldung an Datenbank', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'lblLoginToDatabase2', 'as user', NULL, 'come utente', 'als Benutzer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'lblLoginToDatabaseP1', 'Logging in to database', NULL, 'Accesso al database', 'Anmeldung an Datenbank', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'lblLoginToDatabaseP2', 'on server', NULL, 'sul server', 'auf Server', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadData', 'Loading data...', NULL, 'Caricamento dati...', 'Daten werden geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadDatabase', 'Opening database...', NULL, 'Apertura del database...', _UTF8 'Datenbank wird geöffnet...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadFonts', 'Loading fonts...', NULL, 'Caricamento caratteri...', 'Schriftarten werden geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadLang', 'Loading language...', NULL, 'Caricamento lingua...', 'Sprache wird geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadMenu', 'Loading menu...', NULL, 'Caricamento menu...', _UTF8 'Menü wird geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadPrint', 'Loading print settings...', NULL, 'Caricamento impostazioni di stampa...', 'Druckeinstellungen werden geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadSettings', 'Loading settings...', NULL, 'Caricamento impostazioni...', 'Einstellungen werden geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'LoadTree', 'Loading tree...', NULL, 'Caricamento struttura...', 'Baumansicht wird geladen...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'Runs', ' runs left', NULL, ' avvii rimasti', _UTF8 ' Starts übrig', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'Trial', 'Trial version', NULL, 'Versione di prova', 'Testversion', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'Trial2', ' days left', NULL, ' giorni rimasti', _UTF8 ' Tage übrig', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('SplashScreen', 'UpdateNeeded', 'This version is out of date. Please update the program.', NULL, _UTF8 'Questa versione non è aggiornata. Aggiorna il programma.', 'Diese Version ist veraltet. Bitte aktualisieren Sie das Programm.', NULL);

/* StoredProceduresForm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('StoredProceduresForm', 'chDescription', 'Description', NULL, 'Descrizione', 'Beschreibung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('StoredProceduresForm', 'chName', 'Name', NULL, 'Nome', 'Name', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('StoredProceduresForm', 'StoredProceduresForm', 'Stored procedures', NULL, 'Procedure memorizzate', 'Gespeicherte Prozeduren', NULL);

/* ToolStripDocument */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentAdd_tooltip', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentAddAttachment_tooltip', 'Add attachment', NULL, 'Aggiungi allegato', _UTF8 'Anhang hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentDelete_tooltip', 'Delete document', NULL, 'Elimina documento', _UTF8 'Dokument löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentDeleteAttachment_tooltip', 'Delete attachment', NULL, 'Elimina allegato', _UTF8 'Anhang löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentEdit_tooltip', 'Edit document', NULL, 'Modifica documento', 'Dokument bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentNext_tooltip', 'Next document', NULL, 'Documento successivo', _UTF8 'Nächstes Dokument', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentPrev_tooltip', 'Previous document', NULL, 'Documento precedente', 'Vorheriges Dokument', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('ToolStripDocument', 'tsbDocumentScan_tooltip', 'Scan document', NULL, 'Scansiona documento', 'Dokument scannen', NULL);

/* toolStripMenuDeleteReport */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('toolStripMenuDeleteReport', 'msgCannotDeleteReport', 'You are not allowed to delete this filter.', NULL, 'Non sei autorizzato a eliminare questo filtro.', _UTF8 'Sie dürfen diesen Filter nicht löschen.', NULL);

/* Tree */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tree', 'sFilters', 'New filter', NULL, 'Nuovo filtro', 'Neuer Filter', NULL);

/* tsContacts */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('tsContacts', 'tsbContactAdd', 'Add contact', NULL, 'Aggiungi contatto', _UTF8 'Kontakt hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('tsContacts', 'tsbContactDel', 'Delete contact', NULL, 'Elimina contatto', _UTF8 'Kontakt löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('tsContacts', 'tsbContactEdit', 'Edit contact', NULL, 'Modifica contatto', 'Kontakt bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('tsContacts', 'tsbContactPrint', 'Print', NULL, 'Stampa', 'Drucken', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('tsContacts', 'tsbContactPrintPreview', 'Print preview', NULL, 'Anteprima di stampa', 'Druckvorschau', NULL);

/* Tutorial */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'btnCloseTutorial', 'Close', NULL, 'Chiudi', _UTF8 'Schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'cbxShowTutorial', 'Don''t show this guide again', NULL, _UTF8 'Non mostrare più questa guida', 'Diese Anleitung nicht mehr anzeigen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep1', '1', NULL, '1', '1', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep1Body', 'Create a new database for your documents or keep working in the default one.', NULL, 'Crea un nuovo database per i tuoi documenti o continua a lavorare in quello predefinito.', _UTF8 'Legen Sie eine neue Datenbank für Ihre Dokumente an oder arbeiten Sie in der Standarddatenbank weiter.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep1Head', 'Create an archive', NULL, 'Crea un archivio', 'Archiv anlegen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep2', '2', NULL, '2', '2', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep2Body', 'Add users and groups and decide who may see which documents.', NULL, _UTF8 'Aggiungi utenti e gruppi e decidi chi può vedere quali documenti.', _UTF8 'Fügen Sie Benutzer und Gruppen hinzu und legen Sie fest, wer welche Dokumente sehen darf.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep2Head', 'Create users and groups', NULL, 'Crea utenti e gruppi', 'Benutzer und Gruppen anlegen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep2Parenthesis', '(network edition only)', NULL, '(solo versione di rete)', '(nur Netzwerkversion)', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep3', '3', NULL, '3', '3', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep3Body', 'Add documents, scan paper originals and attach files.', NULL, 'Aggiungi documenti, scansiona gli originali cartacei e allega file.', _UTF8 'Fügen Sie Dokumente hinzu, scannen Sie Papiervorlagen und hängen Sie Dateien an.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep3Head', 'Add documents', NULL, 'Aggiungi documenti', _UTF8 'Dokumente hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep4', '4', NULL, '4', '4', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep4Body', 'Arrange your archive on shelves, just like in a real office.', NULL, 'Organizza il tuo archivio su scaffali, come in un vero ufficio.', _UTF8 'Ordnen Sie Ihr Archiv in Regalen an, wie in einem echten Büro.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep4Head', 'Create shelves', NULL, 'Crea scaffali', 'Regale anlegen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep5', '5', NULL, '5', '5', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep5Body', 'Put binders on the shelves and file your documents in them.', NULL, 'Metti i raccoglitori sugli scaffali e archivia in essi i tuoi documenti.', 'Stellen Sie Aktenordner in die Regale und legen Sie Ihre Dokumente darin ab.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblStep5Head', 'Create binders', NULL, 'Crea raccoglitori', 'Aktenordner anlegen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblTutorial0', 'Getting started', NULL, 'Per iniziare', 'Erste Schritte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'lblTutorialWelcome', 'Welcome! These steps help you set up your archive.', NULL, 'Benvenuto! Questi passi ti aiutano a configurare il tuo archivio.', 'Willkommen! Diese Schritte helfen Ihnen beim Einrichten Ihres Archivs.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Tutorial', 'MORE', 'more...', NULL, 'altro...', 'mehr...', NULL);

/* TutorialTab */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TutorialTab', 'lblTutorial', 'Getting started', NULL, 'Per iniziare', 'Erste Schritte', NULL);

/* Typ */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Typ', 'TBANKBILL', 'Bank statement', NULL, 'Estratto conto', 'Kontoauszug', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Typ', 'TCONTRACT', 'Contract', NULL, 'Contratto', 'Vertrag', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Typ', 'TFACTURE', 'Invoice', NULL, 'Fattura', 'Rechnung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Typ', 'TLETTER', 'Letter', NULL, 'Lettera', 'Brief', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Typ', 'TTAXES', 'Taxes', NULL, 'Tasse', 'Steuern', NULL);

/* TypeManager */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAddField_tooltip', 'Add the field to the document type', NULL, 'Aggiungi il campo al tipo di documento', _UTF8 'Feld zum Dokumenttyp hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAddType', 'Add type', NULL, 'Aggiungi tipo', _UTF8 'Typ hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAddType_tooltip', 'Add a new document type', NULL, 'Aggiungi un nuovo tipo di documento', _UTF8 'Neuen Dokumenttyp hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAddUserField', 'Add field', NULL, 'Aggiungi campo', _UTF8 'Feld hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAddUserField_tooltip', 'Add a new user field', NULL, 'Aggiungi un nuovo campo utente', _UTF8 'Neues Benutzerfeld hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAssignSave', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsAssignSave_tooltip', 'Save the field assignment', NULL, 'Salva l''assegnazione dei campi', 'Feldzuordnung speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsCancel', 'Close', NULL, 'Chiudi', _UTF8 'Schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsCancel_tooltip', 'Close the window', NULL, 'Chiudi la finestra', _UTF8 'Fenster schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsCancelAddType', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsCancelAddType_tooltip', 'Cancel adding the type', NULL, 'Annulla l''aggiunta del tipo', _UTF8 'Hinzufügen des Typs abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsCancelEditType_tooltip', 'Cancel editing the type', NULL, 'Annulla la modifica del tipo', 'Bearbeiten des Typs abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsDeleteButton', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsDeleteField_tooltip', 'Delete the field', NULL, 'Elimina il campo', _UTF8 'Feld löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsDeleteType', 'Delete type', NULL, 'Elimina tipo', _UTF8 'Typ löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsDeleteType_tooltip', 'Delete the selected document type', NULL, 'Elimina il tipo di documento selezionato', _UTF8 'Ausgewählten Dokumenttyp löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsEditListButton', 'Edit list', NULL, 'Modifica elenco', 'Liste bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsEditType', 'Edit type', NULL, 'Modifica tipo', 'Typ bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsEditType_tooltip', 'Edit the selected document type', NULL, 'Modifica il tipo di documento selezionato', _UTF8 'Ausgewählten Dokumenttyp bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsEditUserButton', 'Edit', NULL, 'Modifica', 'Bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsSaveAddType', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsSaveAddType_tooltip', 'Save the new type', NULL, 'Salva il nuovo tipo', 'Neuen Typ speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsSaveEditType_tooltip', 'Save the changes', NULL, 'Salva le modifiche', _UTF8 'Änderungen speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsSaveUserButton', 'Save', NULL, 'Salva', 'Speichern', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsTypeCancel_tooltip', 'Close the window', NULL, 'Chiudi la finestra', _UTF8 'Fenster schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'bwsUserCancel_tooltip', 'Close the window', NULL, 'Chiudi la finestra', _UTF8 'Fenster schließen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'DocumentCount', 'Number of documents', NULL, 'Numero di documenti', 'Anzahl der Dokumente', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'Fields', 'Fields', NULL, 'Campi', 'Felder', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'label1', 'Document type:', NULL, 'Tipo di documento:', 'Dokumenttyp:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblDeleteField', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblEditCombo', 'List', NULL, 'Elenco', 'Liste', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblEditField', 'Edit', NULL, 'Modifica', 'Bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblEditTypeName', 'Type name:', NULL, 'Nome del tipo:', 'Typname:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblTypeNam', 'Name of the new type:', NULL, 'Nome del nuovo tipo:', 'Name des neuen Typs:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblUserAdd', 'Add', NULL, 'Aggiungi', _UTF8 'Hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblUserFieldType', 'Field type', NULL, 'Tipo di campo', 'Feldtyp', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'lblUserName', 'Field name', NULL, 'Nome del campo', 'Feldname', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbAddField', 'New field', NULL, 'Nuovo campo', 'Neues Feld', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbAddType', 'New document type', NULL, 'Nuovo tipo di documento', 'Neuer Dokumenttyp', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbAssignBar', 'Assign fields to document types', NULL, 'Assegna i campi ai tipi di documento', 'Felder den Dokumenttypen zuordnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbEditType', 'Edit document type', NULL, 'Modifica tipo di documento', 'Dokumenttyp bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbInfoType', 'Document type', NULL, 'Tipo di documento', 'Dokumenttyp', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbTreeBar', 'Document types', NULL, 'Tipi di documento', 'Dokumenttypen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tbUserFieldsBar', 'User fields', NULL, 'Campi utente', 'Benutzerfelder', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmAssignPage', 'Assign fields', NULL, 'Assegna campi', 'Felder zuordnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmAssignPage_ToolTip', 'Choose which fields each document type has', NULL, 'Scegli quali campi ha ogni tipo di documento', 'Festlegen, welche Felder jeder Dokumenttyp hat', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmHightNode', 'Document types', NULL, 'Tipi di documento', 'Dokumenttypen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmLeftGridView', 'Fields of this type', NULL, 'Campi di questo tipo', 'Felder dieses Typs', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmRightGridView', 'Available fields', NULL, 'Campi disponibili', _UTF8 'Verfügbare Felder', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmTypePage', 'Types', NULL, 'Tipi', 'Typen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmTypePage_ToolTip', 'Add, edit and delete document types', NULL, 'Aggiungi, modifica ed elimina tipi di documento', _UTF8 'Dokumenttypen hinzufügen, bearbeiten und löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmUserPage', 'User fields', NULL, 'Campi utente', 'Benutzerfelder', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'tmUserPage_ToolTip', 'Add, edit and delete user fields', NULL, 'Aggiungi, modifica ed elimina campi utente', _UTF8 'Benutzerfelder hinzufügen, bearbeiten und löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'toolStripMenuAdd', 'Add', NULL, 'Aggiungi', _UTF8 'Hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'toolStripMenuAdd_tooltip', 'Add a new document type', NULL, 'Aggiungi un nuovo tipo di documento', _UTF8 'Neuen Dokumenttyp hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'toolStripMenuDelete', 'Delete', NULL, 'Elimina', _UTF8 'Löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'toolStripMenuDelete_tooltip', 'Delete the selected document type', NULL, 'Elimina il tipo di documento selezionato', _UTF8 'Ausgewählten Dokumenttyp löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'toolStripMenuEdit', 'Edit', NULL, 'Modifica', 'Bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'toolStripMenuEdit_tooltip', 'Edit the selected document type', NULL, 'Modifica il tipo di documento selezionato', _UTF8 'Ausgewählten Dokumenttyp bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypeManager', 'TypeManager', 'Document types', NULL, 'Tipi di documento', 'Dokumenttypen', NULL);

/* TypePassword */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypePassword', 'lblConfirmPassword', 'Confirm password:', NULL, 'Conferma password:', _UTF8 'Passwort bestätigen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypePassword', 'lblPassword', 'Password:', NULL, 'Password:', 'Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('TypePassword', 'titlebarTypePassword', 'Enter password', NULL, 'Inserisci password', 'Passwort eingeben', NULL);

/* Update */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Update', 'UpdateDone', 'The program was updated successfully.', NULL, _UTF8 'Il programma è stato aggiornato correttamente.', 'Das Programm wurde erfolgreich aktualisiert.', NULL);

/* UpdateError */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UpdateError', 'UpdateError', 'The program folder is read-only, so the update cannot be installed. Run the program as administrator.', NULL, _UTF8 'La cartella del programma è di sola lettura, quindi l''aggiornamento non può essere installato. Avvia il programma come amministratore.', _UTF8 'Der Programmordner ist schreibgeschützt, daher kann das Update nicht installiert werden. Starten Sie das Programm als Administrator.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UpdateError', 'UpdateError1', 'The update could not be installed.', NULL, 'Impossibile installare l''aggiornamento.', 'Das Update konnte nicht installiert werden.', NULL);

/* UpdateFrm */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UpdateFrm', 'lblInfo', 'Downloading the update, please wait...', NULL, 'Download dell''aggiornamento in corso, attendere...', 'Update wird heruntergeladen, bitte warten...', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UpdateFrm', 'UpdateFrm', 'Update', NULL, 'Aggiornamento', 'Aktualisierung', NULL);

/* UserLogin */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'bwsCancel_tooltip', 'Cancel login', NULL, 'Annulla l''accesso', 'Anmeldung abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'bwsLogin', 'Log in', NULL, 'Accedi', 'Anmelden', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'bwsLogin_tooltip', 'Log in to the database', NULL, 'Accedi al database', 'An der Datenbank anmelden', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'cbxRememberUser', 'Remember me', NULL, 'Ricordami', 'Angemeldet bleiben', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'lblLogin', 'Login:', NULL, 'Login:', 'Login:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'lblPassword', 'Password:', NULL, 'Password:', 'Passwort:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'lblTypeLogin', 'Enter your login and password.', NULL, 'Inserisci login e password.', 'Geben Sie Login und Passwort ein.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'LoginPasswordIncorrect', 'Incorrect login or password.', NULL, 'Login o password non corretti.', 'Login oder Passwort falsch.', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserLogin', 'UserLogin', 'User login', NULL, 'Accesso utente', 'Benutzeranmeldung', NULL);

/* UserMngr */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'bwsAddGroup', 'Add group', NULL, 'Aggiungi gruppo', _UTF8 'Gruppe hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'bwsAddUser', 'Add user', NULL, 'Aggiungi utente', _UTF8 'Benutzer hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'bwsDeleteGroup', 'Delete group', NULL, 'Elimina gruppo', _UTF8 'Gruppe löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'bwsDeleteUser', 'Delete user', NULL, 'Elimina utente', _UTF8 'Benutzer löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'bwsEditGroup', 'Edit group', NULL, 'Modifica gruppo', 'Gruppe bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'bwsEditUser', 'Edit user', NULL, 'Modifica utente', 'Benutzer bearbeiten', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'dgvGroups', 'Group', NULL, 'Gruppo', 'Gruppe', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'dgvOtherGroup', 'Other groups', NULL, 'Altri gruppi', 'Andere Gruppen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'dgvUserGroup', 'User''s groups', NULL, 'Gruppi dell''utente', 'Gruppen des Benutzers', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'dgvUserInGroup', 'Users in the group', NULL, 'Utenti del gruppo', 'Benutzer in der Gruppe', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'dgvUserOutsideGroup', 'Other users', NULL, 'Altri utenti', 'Andere Benutzer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'dgvUsers', 'User', NULL, 'Utente', 'Benutzer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'gbxFolderBinder', 'Show access to', NULL, 'Mostra accesso a', 'Zugriff anzeigen auf', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'rbtBinder', 'Binders', NULL, 'Raccoglitori', 'Aktenordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'rbtFolder', 'Folders', NULL, 'Cartelle', 'Ordner', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tbAssignUserBar', 'Assign users to groups', NULL, 'Assegna utenti ai gruppi', 'Benutzer Gruppen zuordnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tbGroupAccessBar', 'Group access rights', NULL, 'Diritti di accesso dei gruppi', 'Zugriffsrechte der Gruppen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tbUsersBar', 'Users and groups', NULL, 'Utenti e gruppi', 'Benutzer und Gruppen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tmAssignPage', 'Assignment', NULL, 'Assegnazione', 'Zuordnung', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tmAssignPage_ToolTip', 'Assign users to groups', NULL, 'Assegna utenti ai gruppi', 'Benutzer Gruppen zuordnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tmGroupPage', 'Access rights', NULL, 'Diritti di accesso', 'Zugriffsrechte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tmGroupPage_ToolTip', 'Set group access to binders and folders', NULL, 'Imposta l''accesso dei gruppi a raccoglitori e cartelle', 'Zugriff der Gruppen auf Aktenordner und Ordner festlegen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tmUsersPage', 'Users', NULL, 'Utenti', 'Benutzer', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'tmUsersPage_ToolTip', 'Add, edit and delete users and groups', NULL, 'Aggiungi, modifica ed elimina utenti e gruppi', _UTF8 'Benutzer und Gruppen hinzufügen, bearbeiten und löschen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('UserMngr', 'UserMngr', 'User manager', NULL, 'Gestione utenti', 'Benutzerverwaltung', NULL);

/* Verify */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'bwsAccept', 'Verify', NULL, 'Verifica', _UTF8 'Prüfen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'bwsCancel', 'Cancel', NULL, 'Annulla', 'Abbrechen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'day', 'Signed on:', NULL, 'Firmato il:', 'Signiert am:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'lblVerifyText', 'Verify signature', NULL, 'Verifica firma', _UTF8 'Signatur prüfen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'lChoose', 'Signed attachments:', NULL, 'Allegati firmati:', _UTF8 'Signierte Anhänge:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'signAtt', 'Choose the signature file:', NULL, 'Scegli il file di firma:', _UTF8 'Signaturdatei auswählen:', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('Verify', 'signedBy', 'Signed by:', NULL, 'Firmato da:', 'Signiert von:', NULL);

/* WelcomeScreen */
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'lblTitle', 'Welcome', NULL, 'Benvenuto', 'Willkommen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddBinder', 'Add binder', NULL, 'Aggiungi raccoglitore', _UTF8 'Aktenordner hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddBinder_tooltip', 'Add a new binder to a shelf', NULL, 'Aggiungi un nuovo raccoglitore a uno scaffale', 'Einen neuen Aktenordner in ein Regal stellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddContact', 'Add contact', NULL, 'Aggiungi contatto', _UTF8 'Kontakt hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddContact_tooltip', 'Add a new contact', NULL, 'Aggiungi un nuovo contatto', _UTF8 'Einen neuen Kontakt hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddDocument', 'Add document', NULL, 'Aggiungi documento', _UTF8 'Dokument hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddDocument_tooltip', 'Add a new document to the archive', NULL, 'Aggiungi un nuovo documento all''archivio', _UTF8 'Ein neues Dokument zum Archiv hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddFolder', 'Add folder', NULL, 'Aggiungi cartella', _UTF8 'Ordner hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddFolder_tooltip', 'Add a new folder', NULL, 'Aggiungi una nuova cartella', _UTF8 'Einen neuen Ordner hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddReport', 'Add filter', NULL, 'Aggiungi filtro', _UTF8 'Filter hinzufügen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSAddReport_tooltip', 'Create a new filter', NULL, 'Crea un nuovo filtro', 'Einen neuen Filter erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSBackup', 'Create backup', NULL, 'Crea backup', 'Sicherung erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSBackup_tooltip', 'Make a backup copy of the database', NULL, 'Crea una copia di backup del database', 'Eine Sicherungskopie der Datenbank erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSFindDocument', 'Find document', NULL, 'Trova documento', 'Dokument suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSFindDocument_tooltip', 'Search the archive for documents', NULL, 'Cerca documenti nell''archivio', 'Im Archiv nach Dokumenten suchen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSNewDatabase', 'New database', NULL, 'Nuovo database', 'Neue Datenbank', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSNewDatabase_tooltip', 'Create a new database', NULL, 'Crea un nuovo database', 'Eine neue Datenbank erstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSOpenDatabase', 'Open database', NULL, 'Apri database', _UTF8 'Datenbank öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSOpenDatabase_tooltip', 'Open an existing database', NULL, 'Apri un database esistente', _UTF8 'Eine vorhandene Datenbank öffnen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSRestore', 'Restore backup', NULL, 'Ripristina backup', 'Sicherung wiederherstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSRestore_tooltip', 'Restore the database from a backup copy', NULL, 'Ripristina il database da una copia di backup', 'Die Datenbank aus einer Sicherungskopie wiederherstellen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSShowContact', 'Contacts', NULL, 'Contatti', 'Kontakte', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSShowContact_tooltip', 'Show all contacts', NULL, 'Mostra tutti i contatti', 'Alle Kontakte anzeigen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSShowReport', 'Filters', NULL, 'Filtri', 'Filter', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'sbWSShowReport_tooltip', 'Show saved filters', NULL, 'Mostra i filtri salvati', 'Gespeicherte Filter anzeigen', NULL);
INSERT INTO LANG (CONTROL, NAME, ENGLISH, POLISH, ITALIAN, GERMAN, PERSIAN) VALUES ('WelcomeScreen', 'tbWelcomeScreen', 'Welcome screen', NULL, 'Schermata iniziale', 'Startbildschirm', NULL);

COMMIT;
