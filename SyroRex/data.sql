-- Schema of data.db, the client's local store beside SyroRex.exe (Utils.db); the build creates it
-- and adds what it lacks.
CREATE TABLE IF NOT EXISTS tbl_user (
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
CREATE TABLE IF NOT EXISTS tbl_commonConfig (
  id INTEGER PRIMARY KEY,
  value TEXT,
  remark TEXT
);
-- The posting windows' queues: CpZhForm's tb_title and GyZhForm's Utils.dbtableName. Each
-- window writes its own column names; the generated columns give both the names that Utils'
-- DeleteTitleDB and GetTitlesDB read (id is the list position, num the order of saving).
CREATE TABLE IF NOT EXISTS tb_title (
  num INTEGER PRIMARY KEY,
  tid INT,
  title TEXT,
  area_name TEXT,
  state TEXT,
  kid INT,
  cid INT,
  price TEXT,
  uid INT,
  deadline_remark TEXT,
  carriage_fee TEXT,
  supply_total TEXT,
  id INT GENERATED ALWAYS AS (tid)
);
CREATE TABLE IF NOT EXISTS tb_gy_title (
  num INTEGER PRIMARY KEY,
  listid INT,
  title TEXT,
  body TEXT,
  kid INT,
  cid INT,
  money TEXT,
  isfb TEXT,
  uid INT,
  deadline_remark TEXT,
  carriage_fee TEXT,
  supply_total TEXT,
  id INT GENERATED ALWAYS AS (listid),
  state TEXT GENERATED ALWAYS AS (isfb),
  area_name TEXT GENERATED ALWAYS AS (body),
  price TEXT GENERATED ALWAYS AS (money)
);
