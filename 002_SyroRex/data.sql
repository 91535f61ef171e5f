-- Schema of data.db, the client's local store beside SyroRex.exe (Utils.db); the build creates it.
CREATE TABLE tbl_user (
  u_id INTEGER PRIMARY KEY,
  u_stop_time TEXT,
  u_update_time TEXT,
  u_reserve1 TEXT,
  u_reserve2 TEXT,
  u_day_num INT,
  u_dum_num INT,
  u_reserve3 INT,
  u_reserve4 INT,
  u_reserve5 INT
);
CREATE TABLE tbl_commonConfig (
  id INTEGER PRIMARY KEY,
  value TEXT,
  remark TEXT
);
