-- sys.db schema: created by SQLiteHelper when sys.db does not exist in the program folder.
CREATE TABLE IF NOT EXISTS tb_local_user(id INTEGER PRIMARY KEY AUTOINCREMENT, user_account TEXT, user_name TEXT, user_pwd TEXT);
CREATE TABLE IF NOT EXISTS tb_local_pro(id INTEGER PRIMARY KEY AUTOINCREMENT, pro_name TEXT, pro_type TEXT, create_by TEXT, create_date TEXT, pro_code TEXT, theory_img TEXT, pro_template TEXT, guide_book TEXT);
CREATE TABLE IF NOT EXISTS tb_local_prod(id INTEGER PRIMARY KEY AUTOINCREMENT, pro_id TEXT, def_name TEXT, content TEXT, completed INTEGER DEFAULT 0, create_by TEXT, create_date TEXT);
CREATE TABLE IF NOT EXISTS tb_cmpt_module(id INTEGER PRIMARY KEY AUTOINCREMENT, module_type INTEGER, module_name TEXT, theory_img TEXT, icon_img TEXT, create_date TEXT);
CREATE TABLE IF NOT EXISTS tb_cmpt_item(id INTEGER PRIMARY KEY AUTOINCREMENT, item_type INTEGER, item_name TEXT, theory_img TEXT, icon_img TEXT, item_foot TEXT, item_file TEXT);
CREATE TABLE IF NOT EXISTS tb_cmpt_mt(id INTEGER PRIMARY KEY AUTOINCREMENT, item_id INTEGER, module_id INTEGER, display_name TEXT, proval TEXT, unit TEXT, foots TEXT, open_vcc INTEGER DEFAULT 0, open_vee INTEGER DEFAULT 0, open_gnd INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_cmpt_mid(id INTEGER PRIMARY KEY AUTOINCREMENT, module_id INTEGER, org_id INTEGER, hardware_id TEXT);
