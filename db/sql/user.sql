/*
  USER.DAT: remembered logins for remote databases (LoginForm, UserLogin, OpenDatabaseForm,
  ImportDatabaseForm, ChangeAdminPassword). Empty. USER_PASSWORD holds the MD5 hex of the
  password, as USERGROUP.USERTABLE.USERPASSWORD.
  Run by db/db.targets (which creates the file first).
*/

CREATE TABLE LOCAL_USER (USER_LOGIN VARCHAR(30), USER_PASSWORD VARCHAR(128));

COMMIT;
