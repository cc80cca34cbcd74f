-- sys.db schema: created by SQLiteHelper when sys.db does not exist in the program folder.
CREATE TABLE IF NOT EXISTS tb_local_user(id INTEGER PRIMARY KEY AUTOINCREMENT, user_account TEXT, user_name TEXT, user_pwd TEXT);
CREATE TABLE IF NOT EXISTS tb_local_pro(id INTEGER PRIMARY KEY AUTOINCREMENT, pro_name TEXT, pro_type TEXT, create_by TEXT, create_date TEXT, pro_code TEXT, theory_img TEXT, pro_template TEXT, guide_book TEXT, monitor_template TEXT);
CREATE TABLE IF NOT EXISTS tb_local_prod(id INTEGER PRIMARY KEY AUTOINCREMENT, pro_id TEXT, def_name TEXT, content TEXT, completed INTEGER DEFAULT 0, create_by TEXT, create_date TEXT);
CREATE TABLE IF NOT EXISTS tb_cmpt_module(id INTEGER PRIMARY KEY AUTOINCREMENT, module_type INTEGER, module_name TEXT, theory_img TEXT, icon_img TEXT, create_date TEXT);
CREATE TABLE IF NOT EXISTS tb_cmpt_item(id INTEGER PRIMARY KEY AUTOINCREMENT, item_type INTEGER, item_name TEXT, theory_img TEXT, icon_img TEXT, item_foot TEXT, item_file TEXT);
CREATE TABLE IF NOT EXISTS tb_cmpt_mt(id INTEGER PRIMARY KEY AUTOINCREMENT, item_id INTEGER, module_id INTEGER, display_name TEXT, proval TEXT, unit TEXT, foots TEXT, open_vcc INTEGER DEFAULT 0, open_vee INTEGER DEFAULT 0, open_gnd INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS tb_cmpt_mid(id INTEGER PRIMARY KEY AUTOINCREMENT, module_id INTEGER, org_id INTEGER, hardware_id TEXT);
-- The local user of config.ini [Login] account.
INSERT INTO tb_local_user(id,user_account,user_name,user_pwd) VALUES(1,'student','学生','');
-- [usb] Component seed: the modules whose hardware ids the E-Box stand-in (stubs/ebox) reports on a scan.
-- hardware_id is the 8-byte id of a scan record read as a little-endian Int64 (family byte 01 first).
INSERT INTO tb_cmpt_module(id,module_type,module_name,theory_img,icon_img,create_date) VALUES(1,1,'阻容模块','','','2026-12-15');
INSERT INTO tb_cmpt_module(id,module_type,module_name,theory_img,icon_img,create_date) VALUES(2,2,'开关模块','','','2026-12-15');
INSERT INTO tb_cmpt_item(id,item_type,item_name,theory_img,icon_img,item_foot,item_file) VALUES(1,1,'电阻','','','1,2','resistor.json');
INSERT INTO tb_cmpt_item(id,item_type,item_name,theory_img,icon_img,item_foot,item_file) VALUES(2,1,'电容','','','1,2','capacitor.json');
INSERT INTO tb_cmpt_item(id,item_type,item_name,theory_img,icon_img,item_foot,item_file) VALUES(3,2,'单刀开关','','','1,2','singleswitch.json');
INSERT INTO tb_cmpt_item(id,item_type,item_name,theory_img,icon_img,item_foot,item_file) VALUES(4,2,'双刀开关','','','1,2,3','doubleswitch.json');
INSERT INTO tb_cmpt_mt(id,item_id,module_id,display_name,proval,unit,foots,open_vcc,open_vee,open_gnd) VALUES(1,1,1,'R1','1k','Ω','1,2',0,0,0);
INSERT INTO tb_cmpt_mt(id,item_id,module_id,display_name,proval,unit,foots,open_vcc,open_vee,open_gnd) VALUES(2,2,1,'C1','100n','F','3,4',0,0,0);
INSERT INTO tb_cmpt_mt(id,item_id,module_id,display_name,proval,unit,foots,open_vcc,open_vee,open_gnd) VALUES(3,3,2,'S1','','','1,2',0,0,0);
INSERT INTO tb_cmpt_mt(id,item_id,module_id,display_name,proval,unit,foots,open_vcc,open_vee,open_gnd) VALUES(4,4,2,'S2','','','3,4,5',0,0,0);
INSERT INTO tb_cmpt_mid(id,module_id,org_id,hardware_id) VALUES(1,1,1,'-4107282860161826559');
INSERT INTO tb_cmpt_mid(id,module_id,org_id,hardware_id) VALUES(2,2,1,'-7061644215716871679');
-- [forms-project] A project to try the experiment dialogs with: its theory picture and guide book are in the
-- program's theory folder (DM.TheoryPath, shipped from 002_alrera/theory).
-- [monitor] Its monitor template (eboxcore.model.MonitorTemplate as JSON): the generator's input signal and the
-- scope's reading of it on CH1, measured through the instruments a search finds (the last scope and generator
-- found: the SCPI stand-in's Tek MSO2024B and AFG1022, hence the Tek parameters CH1 and SOURce1).
INSERT INTO tb_local_pro(id,pro_name,pro_type,create_by,create_date,pro_code,theory_img,pro_template,guide_book,monitor_template) VALUES(1,'RC低通滤波器','0','1','2026-12-15','RC01','RC01.png','','RC01.txt','{"Id":"1","Groups":[{"Id":"1","Name":"输入信号","Items":[{"Id":"1","Name":"信号源频率","DataFormat":0,"Cmd":"DGFreq","Param":"SOURce1","Unit":"Hz"},{"Id":"2","Name":"信号源幅度","DataFormat":0,"Cmd":"DGAmpl","Param":"SOURce1","Unit":"V"},{"Id":"3","Name":"CH1频率","DataFormat":0,"Cmd":"DSFreq","Param":"CH1","Unit":"Hz"},{"Id":"4","Name":"CH1峰峰值","DataFormat":0,"Cmd":"DSPkpk","Param":"CH1","Unit":"V"}]}]}');
