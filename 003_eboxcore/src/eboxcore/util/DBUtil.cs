/*
 * Reads and writes the SQLite tables in sys.db under the working directory: local users, projects
 * (tb_local_pro), training records (tb_local_prod) and the component tables tb_cmpt_module,
 * tb_cmpt_item, tb_cmpt_mt and tb_cmpt_mid. Callers get one shared instance through Instance().
 * Each method builds its SQL, mostly with string.Format and with text values passed through
 * SqlText, and hands it to SQLiteHelper along with the single connection string. Result DataSets
 * are mapped by column name onto model objects. ProjectInfo serves both projects and training
 * records: RecordId holds a record's own id and Id its project id. Methods that run several
 * statements issue each one as a separate SQLiteHelper call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using eboxcore.model;

namespace eboxcore.util
{
    /// <summary>
    /// Data access to sys.db in the working directory. Every call builds SQL text with
    /// string.Format (the newer queries, GetMonitorTemplate and GetCmptInfo's item id, bind their
    /// values as parameters) and runs it through SQLiteHelper on the same connection string.
    /// </summary>
    public class DBUtil
    {
        /// <summary>
        /// Points at sys.db in the directory that is current when the type initializes. Every query
        /// uses this string.
        /// </summary>
        private static String STR_CONNECTION = "Data Source=" + System.IO.Path.Combine(Environment.CurrentDirectory, "sys.db") + ";Version=3;";

        /// <summary>
        /// Shared instance, created by the first Instance() call.
        /// </summary>
        private static DBUtil db;
        private DBUtil()
        {
         
        }
        private DBUtil(Boolean dbEncrypt) {
            SQLiteHelper.SetPassWordFlag = dbEncrypt;
            SQLiteHelper.SetSignature = "<db-signature>";
        }
        /// <summary>
        /// Lazily creates the shared instance with the parameterless constructor, which leaves
        /// SQLiteHelper's static settings untouched.
        /// </summary>
        public static DBUtil Instance()
        {
            if (db == null)
            {
                lock (STR_CONNECTION)
                {
                    db = new DBUtil();
                }
            }
            return db;
        }

        /// <summary>
        /// 将值转为可安全放入SQL单引号中的文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(object value)
        {
            // Convert.ToString turns null into an empty string. Each single quote is doubled so
            // the text stays one SQL string literal, e.g. it's becomes it''s inside '...'.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public R SaveUser(EboxUser user) {
            // An account that GetUser already finds is refused before any insert. After the
            // insert, R.Ok() is returned without checking the affected row count.
            if (user == null) return R.Error().SetMsg("对象为空！");
            if (GetUser(user.UserAccount)!=null) return R.Error().SetMsg("用户已经存在！");
            string sql = string.Format("insert into tb_local_user(id,user_account,user_name,user_pwd)" +
                "values(null,'{0}','{1}','{2}')", SqlText(user.UserAccount),SqlText(user.UserName),SqlText(user.UserPwd));
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql);
            return R.Ok();
            
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DelUser(int id) { 
             // The int id is formatted straight into the SQL without quotes. Returns true only if
             // a row was deleted.
             string sql = string.Format("delete from tb_local_user where id={0}",id);
            return SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql)>0;
        }

        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public EboxUser GetUser(String account)
        {
            String sql = String.Format("select ID,USER_NAME,USER_ACCOUNT,USER_PWD from tb_local_user where user_account='{0}'",SqlText(account));
            EboxUser user = null;
            DataSet ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);

            // If several rows share the account, the last one read wins. No row leaves null, which
            // SaveUser treats as not found.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                user = new EboxUser();
                user.Id = dr["ID"].ToString();
                user.UserName = dr["USER_NAME"].ToString();
                user.UserAccount = dr["USER_ACCOUNT"].ToString();
                user.UserPwd = dr["USER_PWD"].ToString();
            }
            return user;
        }

        /// <summary>
        /// 添加项目
        /// </summary>
        /// <param name="pro"></param>
        /// <returns></returns>
        public bool SavePro(ProjectInfo pro)
        {
            // A code that already maps to a project id is refused. The creator column is filled
            // from DM.User.Id.
            if (pro == null || !string.IsNullOrEmpty(GetProjectInfo(pro.ProCode))) return false;
            String sql = String.Format("insert into tb_local_pro(id,pro_name,pro_type,create_by,create_date, pro_code,theory_img) " +
                "values(null,'{0}','{1}','{2}','{3}','{4}','{5}')", SqlText(pro.ProName),
                SqlText(pro.ProType),SqlText(DM.User.Id), SqlText(pro.CreateDate), SqlText(pro.ProCode), SqlText(pro.TheoryImg));
            return SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql) > 0;
        }
        /// <summary>
        /// 清空并批量保存项目
        /// </summary>
        /// <param name="pros"></param>
        public void SavePros(List<ProjectInfo> pros)
        {
            //清空数据
            String sql = "delete from tb_local_pro";
            // Empties the table first, then inserts each project with its own Id. Each statement
            // is a separate call, so an exception partway leaves the table cleared and only partly
            // refilled.
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql);
            foreach (var pro in pros)
            {
                sql= String.Format("insert into tb_local_pro(id,pro_name,pro_type,create_by,create_date, pro_code,theory_img,pro_template,guide_book) " +
                "values('{6}','{0}','{1}','{2}','{3}','{4}','{5}','{7}','{8}')", SqlText(pro.ProName),
                    SqlText(pro.ProType), SqlText(DM.User.Id), SqlText(pro.CreateDate), SqlText(pro.ProCode), SqlText(pro.TheoryImg), SqlText(pro.Id),SqlText(pro.ProTemplate),SqlText(pro.GuideBook));
                SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql);
            }
        }
        /// <summary>
        /// 修改项目
        /// </summary>
        /// <param name="pro"></param>
        /// <returns></returns>
        public bool UpdatePro(ProjectInfo pro)
        {
            // && binds tighter than ||, so this fails when pro is null or when the code already
            // belongs to a different id. Example: code owned by id 5 with pro.Id 7 gives false;
            // code owned by 7, or unused, lets the update proceed.
            if (pro == null || !string.IsNullOrEmpty(GetProjectInfo(pro.ProCode)) && !GetProjectInfo(pro.ProCode).Equals(pro.Id)) return false;
            String sql = String.Format("update tb_local_pro set pro_name='{0}',pro_type='{1}',pro_code='{2}',theory_img='{3}' where id='{4}'", SqlText(pro.ProName),
                SqlText(pro.ProType), SqlText(pro.ProCode), SqlText(pro.TheoryImg),SqlText(pro.Id));
            return SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql) > 0;
        }
        /// <summary>
        /// 根据项目编码获取项目id
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetProjectInfo(string code)
        {
            String sql = string.Format("select id from tb_local_pro where pro_code='{0}'", SqlText(code));
            // Convert.ToString maps a null or DBNull scalar to an empty string, which SavePro and
            // UpdatePro read as no project with this code.
            string idx =Convert.ToString( SQLiteHelper.ExecuteScalar(STR_CONNECTION, sql));
            return idx;
        }

        /// <summary>
        /// 获取项目list
        /// </summary>
        /// <param name="type">项目类型0课程 1项目</param>
        /// <returns></returns>
        public List<ProjectInfo> GetProjectInfos(string type)
        {
            string sql = "";
            // A null or empty type lists every project; otherwise rows are filtered by pro_type
            // compared as text.
            if (string.IsNullOrEmpty(type))
                sql = String.Format("select ID,PRO_NAME,PRO_TYPE,CREATE_BY,CREATE_DATE,PRO_CODE,THEORY_IMG,PRO_TEMPLATE,GUIDE_BOOK from tb_local_pro");
            else
                sql = String.Format("select ID,PRO_NAME,PRO_TYPE,CREATE_BY,CREATE_DATE,PRO_CODE,THEORY_IMG,PRO_TEMPLATE,GUIDE_BOOK from tb_local_pro where pro_type='{0}'", SqlText(type));
            if (type == null)
                sql = "select ID,PRO_NAME,PRO_TYPE,CREATE_BY,CREATE_DATE,PRO_CODE,THEORY_IMG,PRO_TEMPLATE,GUIDE_BOOK from tb_local_pro";
            DataSet ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            List<ProjectInfo> pros = new List<ProjectInfo>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ProjectInfo prod = new ProjectInfo
                {
                    Id = dr["ID"].ToString(),
                    ProCode = dr["PRO_CODE"].ToString(),
                    ProName = dr["PRO_NAME"].ToString(),
                    ProType = dr["PRO_TYPE"].ToString(),
                    CreateBy = dr["CREATE_BY"].ToString(),
                    CreateDate = dr["CREATE_DATE"].ToString(),
                    TheoryImg = dr["THEORY_IMG"].ToString(),
                    ProTemplate=Convert.ToString(dr["PRO_TEMPLATE"]),
                    GuideBook= Convert.ToString(dr["GUIDE_BOOK"])
            };
                pros.Add(prod);
            }

            return pros;
        }

        /// <summary>
        /// 项目的监测模板（tb_local_pro.monitor_template，JSON），没有时为 null
        /// </summary>
        public MonitorTemplate GetMonitorTemplate(string proId)
        {
            // Unlike most queries here, proId is bound as parameter @p0. Null or empty JSON yields
            // null; anything else is handed to JsonUtil.toObj.
            string json = Convert.ToString(SQLiteHelper.ExecuteScalar(STR_CONNECTION, "select monitor_template from tb_local_pro where id=@p0", proId));
            return string.IsNullOrEmpty(json) ? null : JsonUtil.toObj<MonitorTemplate>(json);
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DelPro(string id)
        {
            String sql = string.Format("delete from tb_local_pro where id='{0}'", SqlText(id));
            return SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql)>0;
        }
        /// <summary>
        /// 保存实训
        /// </summary>
        /// <param name="prod"></param>
        /// <returns></returns>
        public Boolean SaveProd(ProjectInfo prod)
        {
            // Locks the shared instance so another SaveProd cannot insert between this insert and
            // the max(id) read below.
            lock (this)
            {
                // Overwrites the caller's CreateDate with the current time as converted by
                // DateUtil.ConvertDateTimeToLong.
                prod.CreateDate = "" + DateUtil.ConvertDateTimeToLong(System.DateTime.Now);
                String sql = String.Format("insert into tb_local_prod(id,pro_id,def_name,content,completed,create_by,create_date) " +
                              "values(null,'{0}','{1}','{2}','{3}','{4}','{5}')", SqlText(prod.Id), SqlText(prod.DefName),
                 SqlText(prod.Content), prod.Completed, SqlText(prod.CreateBy), SqlText(prod.CreateDate));
                SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql);
                //读取最新创建的一条数据的id
                sql = "select max(id) from tb_local_prod";
                // The highest id is taken as the new record's id and stored in prod.RecordId,
                // which UpdateProd later targets. The method returns true whenever nothing throws.
                prod.RecordId = Convert.ToString(SQLiteHelper.ExecuteScalar(STR_CONNECTION, sql));
            }
            return true;
        }

        /// <summary>
        /// 删除实训
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DelProd(string id)
        {
            String sql = string.Format("delete from tb_local_prod where id='{0}'",SqlText(id));
            return SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql)>0;
        }
        /// <summary>
        /// 修改实训
        /// </summary>
        /// <param name="prod"></param>
        /// <returns></returns>
        public bool UpdateProd(ProjectInfo prod)
        {
            // Targets the record by RecordId, not by Id, which holds the project id. completed is
            // written unquoted, as a number.
            String sql = String.Format("update tb_local_prod set content='{0}',completed={1} where id='{2}'",
                SqlText(prod.Content), prod.Completed,SqlText(prod.RecordId));
            return SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, sql) > 0;
        }
        /// <summary>
        /// 获取实训详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ProjectInfo GetProd(string id)
        {
            String sql = String.Format("select ID,PRO_ID,DEF_NAME,CONTENT,COMPLETED,CREATE_BY,CREATE_DATE " +
                " from tb_local_prod where id='{0}'", SqlText(id));
            DataSet ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            // Returns the first matching row, or null when there is none. ID goes to RecordId and
            // PRO_ID to Id, the same mapping SaveProd and UpdateProd use.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ProjectInfo prod = new ProjectInfo
                {
                    RecordId = dr["ID"].ToString(),
                    Id = dr["PRO_ID"].ToString(),
                    DefName = dr["DEF_NAME"].ToString(),
                    Content = dr["CONTENT"].ToString(),
                    CreateBy = dr["CREATE_BY"].ToString(),
                    CreateDate = dr["CREATE_DATE"].ToString(),
                    Completed=Convert.ToInt32(dr["COMPLETED"].ToString())
                };
                return prod;
            }
            return null;
        }

        /// <summary>
        /// 获取实训list
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public List<ProjectInfo> GetProds(string userId, int page,int rows)
        {
            // page counts from 1: page 3 with rows 10 gives limit 10 offset 20, i.e. the 21st to
            // 30th records by descending id. The left join keeps records whose project is gone;
            // their ProName is an empty string.
            String sql = String.Format(@"select d.ID ID,d.PRO_ID PRO_ID,d.DEF_NAME DEF_NAME,d.CONTENT CONTENT,d.COMPLETED COMPLETED,d.CREATE_BY CREATE_BY,d.CREATE_DATE CREATE_DATE,p.pro_name PRO_NAME 
 from tb_local_prod d left join tb_local_pro p on d.pro_id=p.id
   where d.create_by='{0}' order by d.id desc limit {1} offset {2} ", SqlText(userId), rows,(page-1)*rows);
            DataSet ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            List<ProjectInfo> prods = new List<ProjectInfo>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ProjectInfo prod = new ProjectInfo
                {
                    RecordId = dr["ID"].ToString(),
                    Id = dr["PRO_ID"].ToString(),
                    DefName = dr["DEF_NAME"].ToString(),
                    Content = dr["CONTENT"].ToString(),
                    CreateBy = dr["CREATE_BY"].ToString(),
                    CreateDate = dr["CREATE_DATE"].ToString(),
                    Completed = Convert.ToInt32(dr["COMPLETED"].ToString()),
                     ProName=dr["PRO_NAME"].ToString()
                };
                prods.Add(prod);
            }
            return prods;
        }

        /// <summary>
        /// 获取实训总数
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int GetProdsCnt(string userId)
        {
            string sql = string.Format("select count(*) from tb_local_prod where create_by='{0}'", SqlText(userId));
            // Uses the same create_by filter as GetProds, so callers can work out the number of
            // pages.
            return Convert.ToInt32(SQLiteHelper.ExecuteScalar(STR_CONNECTION, sql));
        }

        /// <summary>
        /// 清楚项目表
        /// </summary>
        /// <returns></returns>
        public Boolean ClearPro()
        {
            // Deletes all rows, then removes the table's sqlite_sequence entry so any
            // AUTOINCREMENT counter restarts from 1.
            String sql = "DELETE FROM  {0}";
            String delSql = "DELETE FROM sqlite_sequence WHERE name = '{0}'";
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(sql, "tb_local_pro"));
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(delSql, "tb_local_pro"));
            return true;
        }

        /// <summary>
        /// 清除组件表
        /// </summary>
        /// <returns></returns>
        public Boolean ClearCmpts()
        {
            // Applies the same clear-and-reset as ClearPro to each of the four component tables,
            // one statement per call. Returns true once all have run.
            String sql = "DELETE FROM  {0}";
            String delSql = "DELETE FROM sqlite_sequence WHERE name = '{0}'";
            //module
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(sql, "tb_cmpt_module"));
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(delSql, "tb_cmpt_module"));
            //item
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(sql, "tb_cmpt_item"));
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(delSql, "tb_cmpt_item"));
            //mid
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(sql, "tb_cmpt_mid"));
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(delSql, "tb_cmpt_mid"));
          
            //mt
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(sql, "tb_cmpt_mt"));
            SQLiteHelper.ExecuteNonQuery(STR_CONNECTION, string.Format(delSql, "tb_cmpt_mt"));

            return true;
        }

        /// <summary>
        /// 添加电路模块
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Boolean AddCmptModule( List<CmptModule> list)
        {
            // Id and module_type go in unquoted as numbers. Ids are written as given, so the
            // module_id and item_id links that GetCmptInfo follows keep matching.
            String sql = "insert into tb_cmpt_module(id,module_type,module_name,theory_img,icon_img,create_date)"+
            " values({0},{1},'{2}','{3}','{4}','{5}')";
            foreach (var item in list)
            {
              SQLiteHelper.ExecuteNonQuery(STR_CONNECTION,
                    string.Format(sql,item.Id,item.ModuleType,SqlText(item.ModuleName),SqlText(item.TheoryImg),SqlText(item.IconImg),SqlText(item.CreateDate)));
            }
             return true;
        }
        /// <summary>
        /// 添加电路元件
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Boolean AddCmptItem(List<CmptItem> list)
        {
            // Works like AddCmptModule: explicit id, item_type unquoted, text through SqlText, and
            // one insert per element.
            String sql = "insert into tb_cmpt_item(id,item_type,item_name,theory_img,icon_img,item_foot,item_file)" +
" values({0},{1},'{2}','{3}','{4}','{5}','{6}')";
            foreach (var item in list)
            {
                SQLiteHelper.ExecuteNonQuery(STR_CONNECTION,
                      string.Format(sql, item.Id, item.ItemType, SqlText(item.ItemName), SqlText(item.TheoryImg),SqlText(item.IconImg),SqlText(item.ItemFoot),SqlText(item.ItemFile)));
            }
            return true;
        }

        /// <summary>
        /// 添加模块元件关系表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Boolean AddCmptMt(List<CmptMt> list)
        {
            // item_id and module_id are written as numbers, while the open_vcc, open_vee and
            // open_gnd values are written quoted.
            String sql = "insert into tb_cmpt_mt(id,item_id,module_id,display_name,proval,unit,foots,open_vcc,open_vee,open_gnd)" +
" values({0},{1},{2},'{3}','{4}','{5}','{6}','{7}','{8}','{9}')";
            foreach (var item in list)
            {
                SQLiteHelper.ExecuteNonQuery(STR_CONNECTION,
                      string.Format(sql, item.Id, item.ItemId, item.ModuleId, SqlText(item.DisplayName), SqlText(item.Proval),SqlText(item.Unit),SqlText(item.Foots),
                      item.OpenVcc,item.OpenVee,item.OpenGnd));
            }
            return true;
        }

        /// <summary>
        /// 添加组件表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Boolean AddCmptMid(List<CmptMid> list)
        {
            // hardware_id is the value GetCmptInfo uses to look a component up.
            String sql = "insert into tb_cmpt_mid(id,module_id,org_id,hardware_id)" +
" values({0},{1},{2},'{3}')";
            foreach (var item in list)
            {
                SQLiteHelper.ExecuteNonQuery(STR_CONNECTION,
                      string.Format(sql, item.Id, item.ModuleId, item.OrgId, SqlText(item.HardwareId)));
            }
            return true;
        }

        /// <summary>
        /// 获取组件详情
        /// </summary>
        /// <param name="hardId"></param>
        /// <returns></returns>
        public CmptInfo GetCmptInfo(string hardId)
        {
            //mid
            String sql = string.Format("select id,module_id,org_id,hardware_id from tb_cmpt_mid where hardware_id='{0}'",SqlText(hardId));
            // First step: fetch the mid row for this hardware id. No row means null is returned;
            // when there are several, only the first is used.
            DataSet ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            if (ds.Tables[0].Rows.Count == 0)
                return null;
            CmptInfo cmpt = new CmptInfo();
            cmpt.Mts = new List<CmptMt>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CmptMid mid = new CmptMid
                {
                    Id = Convert.ToInt32(dr["ID"]),
                    ModuleId = Convert.ToInt32(dr["MODULE_ID"]),
                    OrgId = Convert.ToInt32(dr["ORG_ID"]),
                    HardwareId = Convert.ToString(dr["HARDWARE_ID"])
                };
                cmpt.Mid = mid;
                break;
            }
            //module
            sql = string.Format("select id,module_type,module_name,theory_img,icon_img,create_date from tb_cmpt_module where id={0}", cmpt.Mid.ModuleId);
            // Second step: fetch the module the mid points to. If no module row exists,
            // cmpt.Module stays null and the cmpt.Module.Id in the next query throws
            // NullReferenceException.
            ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CmptModule module = new CmptModule
                {
                    Id = Convert.ToInt32(dr["ID"]),
                    ModuleType = Convert.ToInt32(dr["MODULE_TYPE"]),
                    ModuleName = Convert.ToString(dr["MODULE_NAME"]),
                    TheoryImg =Convert.ToString(dr["THEORY_IMG"]),
                    IconImg = Convert.ToString(dr["ICON_IMG"]),
                    CreateDate = Convert.ToString(dr["CREATE_DATE"])
                };
                cmpt.Module = module;
                 break;
            }
            //mt item
            sql = string.Format("select m.id id,m.display_name display_name,m.proval proval,m.unit unit,m.foots foots,t.item_type item_type,t.item_name item_name,t.theory_img theory_img,t.icon_img icon_img,t.item_file,m.open_vcc open_vcc,m.open_vee open_vee,m.open_gnd open_gnd from tb_cmpt_mt m left join tb_cmpt_item t on m.item_id=t.id where m.module_id={0}", cmpt.Module.Id);
            // Third step: fetch every mt row of the module joined to its item; the left join keeps
            // mt rows whose item is missing. Lookups such as dr["ID"] find the lower-case aliases
            // because DataRow column lookup falls back to case-insensitive names.
            ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CmptMt mt = new CmptMt
                {
                    Id = Convert.ToInt32(dr["ID"]),                   
                    DisplayName = Convert.ToString(dr["DISPLAY_NAME"]),
                    Proval = Convert.ToString(dr["PROVAL"]),
                    Unit = Convert.ToString(dr["UNIT"]),
                    Foots = Convert.ToString(dr["FOOTS"]),
                    OpenVcc= Convert.ToInt32(dr["OPEN_VCC"]),
                    OpenVee = Convert.ToInt32(dr["OPEN_VEE"]),
                    OpenGnd = Convert.ToInt32(dr["OPEN_GND"])
                };
                // The joined select returns no item id, so each item's Id comes from a separate
                // parameterized query, one per mt row.
                CmptItem item = new CmptItem
                {
                    Id = Convert.ToInt32(SQLiteHelper.ExecuteScalar(STR_CONNECTION, "select item_id from tb_cmpt_mt where id=@p0", mt.Id)),
                    ItemType = Convert.ToInt32(dr["ITEM_TYPE"]),
                    ItemName = Convert.ToString(dr["ITEM_NAME"]),
                    TheoryImg = Convert.ToString(dr["THEORY_IMG"]),
                    IconImg = Convert.ToString(dr["ICON_IMG"]),
                    ItemFile = Convert.ToString(dr["ITEM_FILE"])
                };
                mt.Item = item;
                cmpt.Mts.Add(mt);
            }
            // The result carries Mid, Module and the Mts list, with each mt holding its Item.
            return cmpt;
        }

        /// <summary>
        /// 获取可用的模拟电路实训模块
        /// </summary>
        /// <returns></returns>
        public List<CmptModule> GetCmptModules()
        {
            // Loads only id, type and name; the image and date properties stay at their defaults.
            string sql = "select  id,module_type,module_name  from tb_cmpt_module";
            DataSet ds = SQLiteHelper.ExecuteDataSet(STR_CONNECTION, sql);
            List<CmptModule> list = new List<CmptModule>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CmptModule module = new CmptModule
                {
                    Id = Convert.ToInt32(dr["ID"]),
                    ModuleType = Convert.ToInt32(dr["MODULE_TYPE"]),
                    ModuleName = Convert.ToString(dr["MODULE_NAME"])
                };
                list.Add(module);
            }
            return list;
        }
    }
}
