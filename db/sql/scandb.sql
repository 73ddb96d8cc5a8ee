/*
  SCANDB.DAT: scanner profiles. The three built-in profiles; config PARAMS.DEFAULTPROFILE
  names one of them ('profile_text_document'). Options shows these three through
  SelectLang("ScanForm", PROFILE_NAME) and any other profile by USERNAME.
  Run by db/db.targets (which creates the file first).
*/

CREATE TABLE PROFIL (PROFILE_NAME VARCHAR(128), USERNAME VARCHAR(512));

INSERT INTO PROFIL (PROFILE_NAME, USERNAME) VALUES ('profile_text_document', 'Text document');
INSERT INTO PROFIL (PROFILE_NAME, USERNAME) VALUES ('profile_color_image', 'Color image');
INSERT INTO PROFIL (PROFILE_NAME, USERNAME) VALUES ('profile_another_options', 'Other options');

COMMIT;
