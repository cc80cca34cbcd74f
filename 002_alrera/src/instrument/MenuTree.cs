/*
 * Builds a flat list of menu nodes from an instrument's CSV configuration, then answers queries on
 * that list by following parent and child id links. The two loaders read the file named after the
 * menu from DM.InstrumentConfigPath. They turn each row's mMenuType and mMenuUI1–mMenuUI5 cells
 * into nodes whose ids encode their path; for example "1_2_" is the second child of the first
 * top-level node. One loader keeps child nodes whose mIsDisplay is TRUE, the other those whose
 * mIsDisplay is FALSE. The query methods filter such a list by id or pId, and some stamp group and
 * selection numbers on matches before passing them through TransExpV2. The last two methods map
 * nodes to and from AcdItem.
 */
using System;
using System.Collections.Generic;
using eboxsocket;

using eboxcore.model;
using eboxcore.util;
using eboxcore;
using System.Windows.Forms;

namespace alrera.instrument {
    /// <summary>
    /// Adds only static helpers to MenuTreeItem; the loaders create MenuTree instances but return
    /// them typed as MenuTreeItem, so every node in a loaded list is a MenuTree.
    /// </summary>
    public class MenuTree:MenuTreeItem { 
        #region 菜单树相关算法
        /// <summary>
        /// 列表显示菜单列表
        /// </summary>
        /// <param name="name">菜单名称</param>
        /// <returns></returns>
        public static List<MenuTreeItem> LoadDispMenuResources(string name){
            // Each CSV row is scanned once, left to right through the level columns, and every
            // non-empty level cell yields one node. Nodes come out in row order with a parent
            // created before its children, so the list can be walked by pId without sorting.
            // Top-level nodes are added whatever their mIsDisplay value, while mMenuUI1–mMenuUI5
            // nodes are added only when mIsDisplay reads TRUE in any letter case.
            List<MenuTreeItem> ret = new List<MenuTreeItem>();

            // The result of CsvHelper.AnalysisCsvByFile is used as a map from column header to
            // that column's cells, one per data row, so content["mMenuUI2"][i] is row i of column
            // mMenuUI2; the empty dictionary made here is replaced by it.
            Dictionary<string, List<string>> content = new Dictionary<string, List<string>>();//csv数据
            string csvPath = System.IO.Path.Combine(DM.InstrumentConfigPath, name + ".csv");
            content = CsvHelper.AnalysisCsvByFile(csvPath);
            // These header-derived numbers gate which levels are read: mMenuType must be non-zero
            // for top-level nodes, and mMenuUI is compared against 1 to 5 to decide how many UI
            // levels are looked at. Each key is read with the dictionary indexer, so a CSV lacking
            // one of the three entries throws KeyNotFoundException before any row is read.
            Dictionary<string, int> firstRows = CsvHelper.GetCsvFirstRowsByFile(csvPath);

            int menuTypeIndex = firstRows["mMenuType"];//菜单类型区域
            int uiMaxLen = firstRows["mMenuUI"];//UI菜单的长度
            int cmdParLen = firstRows["mMenuCmdPara"];//命令参数列的长度

            // j1..j6 are sibling counters, one per level, numbering a new node among the children
            // of the current parent. Creating a node at one level resets every counter below it,
            // so numbering restarts at 1 under each new parent. Example: rows holding top-level A,
            // then UI1 B, then UI1 C, then top-level D, then UI1 E give ids 1_, 1_1_, 1_2_, 2_,
            // 2_1_.
            int j1 = 0;
            int j2 = 0;
            int j3 = 0;
            int j4 = 0;
            int j5 = 0;
            int j6 = 0;

            //菜单的数据结构
            MenuTree item = null;
            // item..item5 hold the most recent node created at each level and keep their values
            // across rows. A deeper cell always attaches to the node held one level up, which is
            // how a row carrying only mMenuUI2 becomes a child of the last mMenuUI1 node from an
            // earlier row. If no such node exists yet, the held value is still null and reading
            // its id throws NullReferenceException.
            MenuTree item1 = null;
            MenuTree item2 = null;
            MenuTree item3 = null;
            MenuTree item4 = null;
            MenuTree item5 = null;

            // The row count comes from the column keyed by the menu name itself, so the CSV needs
            // a column headed with that same text, and every column read below must have at least
            // that many cells.
            for (int i = 0; i < content[name].Count; i++)
            {

                //第一级菜单 mMenuType
                if (menuTypeIndex != 0 && content["mMenuType"][i] != "")
                {
                    // A non-empty mMenuType cell opens a new top-level node. Its pId is the string
                    // "0", which no generated id can equal, since ids start from counters of at
                    // least 1 and contain underscores.
                    j1++;
                    //复位性，更新数据了
                    j2 = 0;
                    j3 = 0;
                    j4 = 0;
                    j5 = 0;
                    j6 = 0;
                    item = new MenuTree();
                    item.pId = (0).ToString();//父节点
                    item.id = j1.ToString() + "_";

                    // A cell of the form "Text&Sub" is split on '&': the part before the first '&'
                    // becomes Text and the next part becomes SubText, and any further parts are
                    // dropped. Example: "Gain&dB&x" gives Text "Gain" and SubText "dB".
                    // Contains('&') guarantees at least two parts, so str[1] exists. Without '&',
                    // SubText is the empty string.
                    if (!content["mMenuType"][i].Contains("&"))
                    {
                        item.Text = content["mMenuType"][i];
                        item.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuType"][i].Split(new char[] { '&' });
                        item.Text = str[0];//菜单Text
                        item.SubText = str[1];
                    }

                    // A node is a leaf when the next level's cell on the same row is empty. A leaf
                    // gets a click command and the row index as clickId. A node with a child cell
                    // on its own row gets the marker string "SubAccourdion" instead, which
                    // GetAcdItemFromMenuTreeItem later turns into a MenuAccordion. Only the same
                    // row is checked, so a node with an empty next cell is made a leaf even if
                    // later rows attach children to it.
                    if (content["mMenuUI1"][i] == "")
                    {
                        item.SubAccourdion = null;

                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        // The loop and switch visit mMenuCmdPara1 to mMenuCmdPara5 in that order.
                        // A cell is appended with a leading comma unless it is null or made only
                        // of spaces. Example: mPseudoCmd "SET" and parameter cells "1", " ", "2",
                        // "", "" give clickCmd "SET,1,2". Only space characters are removed for
                        // the check, so a cell holding a tab is still appended, and an appended
                        // cell keeps its own spaces.
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }
                        // clickId holds the 0-based data-row index i, tying the leaf back to the
                        // CSV row that supplied its command and parameters.
                        item.clickCmd = content["mPseudoCmd"][i]+plus;
                        item.clickId = i.ToString();
                    }
                    else
                    {
                        item.SubAccourdion = "SubAccourdion";
                    }
                    // isDisplay and isInputPara keep the raw cell text lowercased, so "TRUE" is
                    // stored as "true"; the display filter further down compares the cell itself
                    // upper-cased instead.
                    item.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数

                    // The top-level node is added with no mIsDisplay check, so it appears both
                    // here and in the list from LoadUnDispMenuResources.
                    ret.Add(item);
                }

                // A non-empty mMenuUI1 cell opens a child of the current top-level node; a
                // uiMaxLen of 0 skips this and every deeper level on all rows. The id appends this
                // node's sibling number to the parent's id, so parent "1_" with j2 = 2 gives
                // "1_2_", and pId is the parent id, which is what the query methods compare
                // against.
                if (uiMaxLen >= 1 && content["mMenuUI1"][i] != "")
                {
                    j2++;
                    //复位性，更新数据了
                    j3 = 0;
                    j4 = 0;
                    j5 = 0;
                    j6 = 0;
                    item1 = new MenuTree();
                    // item must already be set by this row or an earlier one; a mMenuUI1 cell
                    // appearing before any mMenuType cell leaves it null and throws here.
                    item1.pId = (item.id);
                    item1.id = item.id + j2.ToString() + "_";//子节点父节点有关

                    // Same '&' split into Text and SubText as for the top-level cell.
                    if (!content["mMenuUI1"][i].Contains("&"))
                    {
                        item1.Text = content["mMenuUI1"][i];
                        item1.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI1"][i].Split(new char[] { '&' });
                        item1.Text = str[0];//菜单Text
                        item1.SubText = str[1];
                    }

                    // The leaf test reads mMenuUI2 on this row even when uiMaxLen is 1, so that
                    // column must be present in the parsed CSV.
                    if (content["mMenuUI2"][i] == "")
                    {
                        item1.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item1.clickCmd = content["mPseudoCmd"][i] + plus;
                        item1.clickId = i.ToString();
                    }
                    else
                    {
                        item1.SubAccourdion = "SubAccourdion";
                    }
                    item1.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item1.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    // Child nodes enter the list only when mIsDisplay upper-cased equals TRUE. A
                    // node that fails the filter is still created, still advances the counters and
                    // still becomes the parent of later deeper cells. Ids therefore stay the same
                    // whatever is filtered, and a shown child can be in the list while its parent
                    // is not.
                    if (content["mIsDisplay"][i].ToUpper().Equals("TRUE"))
                    {
                        ret.Add(item1);
                    }
                }
                //第二级con1 mMenuUI2
                if (uiMaxLen >= 2 && content["mMenuUI2"][i] !="")
                {
                    // Second UI level: attaches to the last mMenuUI1 node, from this row or an
                    // earlier one. It uses the same leaf test, command building and TRUE filter,
                    // one column further right.
                    j3++;
                    //复位性，更新数据了
                    j4 = 0;
                    j5 = 0;
                    j6 = 0;
                    item2 = new MenuTree();
                    item2.pId = (item1.id);
                    item2.id = item1.id + j3.ToString() + "_";

                    if (!content["mMenuUI2"][i].Contains("&"))
                    {
                        item2.Text = content["mMenuUI2"][i];
                        item2.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI2"][i].Split(new char[] { '&' });
                        item2.Text = str[0];//菜单Text
                        item2.SubText = str[1];
                    }


                    if (content["mMenuUI3"][i] == "")
                    {
                        item2.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item2.clickCmd = content["mPseudoCmd"][i] + plus;
                        item2.clickId = i.ToString();
                    }
                    else
                    {
                        item2.SubAccourdion = "SubAccourdion";
                    }
                    item2.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item2.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("TRUE"))
                    {
                        ret.Add(item2);
                    }
                }

                //第三级con2 mMenuUI3
                if (uiMaxLen >= 3 && content["mMenuUI3"][i] != "")
                {
                    // Third UI level, attached to item2; it is a leaf when mMenuUI4 on the row is
                    // empty, and only the counters below it are reset.
                    j4++;
                    j5 = 0;
                    j6 = 0;
                    item3 = new MenuTree();
                    item3.pId = (item2.id);
                    item3.id = item2.id + j4.ToString() + "_";

                    if (!content["mMenuUI3"][i].Contains("&"))
                    {
                        item3.Text = content["mMenuUI3"][i];
                        item3.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI3"][i].Split(new char[] { '&' });
                        item3.Text = str[0];//菜单Text
                        item3.SubText = str[1];
                    }

                    if (content["mMenuUI4"][i] == "")
                    {
                        item3.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item3.clickCmd = content["mPseudoCmd"][i] + plus;
                        item3.clickId = i.ToString();
                    }
                    else
                    {
                        item3.SubAccourdion = "SubAccourdion";
                    }
                    item3.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item3.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("TRUE"))
                    {
                        ret.Add(item3);
                    }
                }
                //第四级con3 mMenuUI4
                if (uiMaxLen >= 4 && content["mMenuUI4"][i] != "")
                {
                    // Fourth UI level, attached to item3; it is a leaf when mMenuUI5 on the row is
                    // empty.
                    j5++;
                    j6 = 0;
                    item4 = new MenuTree();
                    item4.pId = (item3.id);
                    item4.id = item3.id + j5.ToString() + "_";

                    if (!content["mMenuUI4"][i].Contains("&"))
                    {
                        item4.Text = content["mMenuUI4"][i];
                        item4.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI4"][i].Split(new char[] { '&' });
                        item4.Text = str[0];//菜单Text
                        item4.SubText = str[1];
                    }

                    if (content["mMenuUI5"][i] == "")
                    {
                        item4.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item4.clickCmd = content["mPseudoCmd"][i] + plus;
                        item4.clickId = i.ToString();
                    }
                    else
                    {
                        item4.SubAccourdion = "SubAccourdion";
                    }
                    item4.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item4.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("TRUE"))
                    {
                        ret.Add(item4);
                    }
                }
                //第五级con4 mMenuUI5
                if (uiMaxLen >= 5 && content["mMenuUI5"][i] != "")
                {
                    // mMenuUI5 is the deepest level, so its node is always a leaf and never gets
                    // the marker. Its id has no trailing underscore: "1_1_1_1_1_" with j6 = 2
                    // gives "1_1_1_1_1_2". Nothing attaches below it, so pId lookups are
                    // unaffected, but GetMenuListById appends an underscore and cannot match such
                    // an id.
                    j6++;
                    item5 = new MenuTree();
                    item5.pId = (item4.id);
                    item5.id = item4.id + j6.ToString();
                    if (!content["mMenuUI5"][i].Contains("&"))
                    {
                        item5.Text = content["mMenuUI5"][i];
                        item5.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI5"][i].Split(new char[] { '&' });
                        item5.Text = str[0];//菜单Text
                        item5.SubText = str[1];
                    }
                    //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                    item5.SubAccourdion = null;
                    string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                    for (int k = 1; k <= 5; k++)
                    {
                        switch (k)
                        {
                            case 1:
                                if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                            case 2:
                                if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                            case 3:
                                if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                            case 4:
                                if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                            case 5:
                                if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                        }
                    }

                    item5.clickCmd = content["mPseudoCmd"][i] + plus;
                    item5.clickId = i.ToString();
                    item5.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item5.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    // The fifth-level node obeys the same TRUE filter; one that fails it is
                    // skipped without affecting any other node.
                    if (content["mIsDisplay"][i].ToUpper().Equals("TRUE"))
                    {
                        ret.Add(item5);
                    }

                }
            }


            // The result mixes all levels in creation order and holds the MenuTree objects
            // themselves; several query methods later write uiGroupId and uiSelectId onto these
            // same objects.
            return ret;
        }
        /// <summary>
        /// 列表显示菜单列表，iscut为false
        /// </summary>
        /// <param name="name">菜单名称</param>
        /// <returns></returns>
        public static List<MenuTreeItem> LoadUnDispMenuResources(string name){
            // Builds the list exactly as LoadDispMenuResources does, with the same ids, commands
            // and top-level handling, but keeps mMenuUI1–mMenuUI5 nodes only when mIsDisplay
            // upper-cased equals FALSE. Numbering ignores the filter, so a node has the same id in
            // both lists. A child row whose mIsDisplay is neither TRUE nor FALSE is left out of
            // both.
            List<MenuTreeItem> ret = new List<MenuTreeItem>();

            Dictionary<string, List<string>> content = new Dictionary<string, List<string>>();//csv数据
            string csvPath = System.IO.Path.Combine(DM.InstrumentConfigPath, name + ".csv");
            content = CsvHelper.AnalysisCsvByFile(csvPath);
            Dictionary<string, int> firstRows = CsvHelper.GetCsvFirstRowsByFile(csvPath);

            // Same header lookups as in the displayed loader; a missing key throws before the loop
            // starts.
            int menuTypeIndex = firstRows["mMenuType"];//菜单类型区域
            int uiMaxLen = firstRows["mMenuUI"];//UI菜单的长度
            int cmdParLen = firstRows["mMenuCmdPara"];//命令参数列的长度

            int j1 = 0;
            int j2 = 0;
            int j3 = 0;
            int j4 = 0;
            int j5 = 0;
            int j6 = 0;
            //菜单的数据结构
            MenuTree item = null;
            MenuTree item1 = null;
            MenuTree item2 = null;
            MenuTree item3 = null;
            MenuTree item4 = null;
            MenuTree item5 = null;

            // Rows are walked with the same carried state as in the displayed loader: the last
            // node per level and the per-level sibling counters persist from row to row.
            for (int i = 0; i < content[name].Count; i++)
            {

                //第一级菜单 mMenuType
                if (menuTypeIndex != 0 && content["mMenuType"][i] != "")
                {
                    j1++;
                    //复位性，更新数据了
                    j2 = 0;
                    j3 = 0;
                    j4 = 0;
                    j5 = 0;
                    j6 = 0;
                    item = new MenuTree();
                    item.pId = (0).ToString();//父节点
                    // The top-level id is the running count plus an underscore, "1_", "2_" and so
                    // on; getRootMenuListBySubMenuId relies on this first segment to find a node's
                    // root.
                    item.id = j1.ToString() + "_";

                    if (!content["mMenuType"][i].Contains("&"))
                    {
                        item.Text = content["mMenuType"][i];
                        item.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuType"][i].Split(new char[] { '&' });
                        item.Text = str[0];//菜单Text
                        item.SubText = str[1];
                    }

                    if (content["mMenuUI1"][i] == "")
                    {
                        item.SubAccourdion = null;

                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        // Leaf command: mPseudoCmd followed by each non-blank parameter cell with
                        // a comma in front, built as in the displayed loader.
                        item.clickCmd = content["mPseudoCmd"][i] + plus;
                        item.clickId = i.ToString();

                    }
                    else
                    {
                        item.SubAccourdion = "SubAccourdion";
                    }
                    item.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数

                    // Top-level nodes are added regardless of mIsDisplay here too, so they are in
                    // both lists.
                    ret.Add(item);
                }

                if (uiMaxLen >= 1 && content["mMenuUI1"][i] != "")
                {
                    j2++;
                    //复位性，更新数据了
                    j3 = 0;
                    j4 = 0;
                    j5 = 0;
                    j6 = 0;
                    item1 = new MenuTree();
                    item1.pId = (item.id);
                    item1.id = item.id + j2.ToString() + "_";//子节点父节点有关

                    if (!content["mMenuUI1"][i].Contains("&"))
                    {
                        item1.Text = content["mMenuUI1"][i];
                        item1.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI1"][i].Split(new char[] { '&' });
                        item1.Text = str[0];//菜单Text
                        item1.SubText = str[1];
                    }

                    if (content["mMenuUI2"][i] == "")
                    {
                        item1.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item1.clickCmd = content["mPseudoCmd"][i] + plus;
                        item1.clickId = i.ToString();
                    }
                    else
                    {
                        item1.SubAccourdion = "SubAccourdion";
                    }
                    item1.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item1.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    // Opposite filter to LoadDispMenuResources: only FALSE in any letter case
                    // keeps the node. An empty cell or a value such as "false " with a trailing
                    // space matches neither loader.
                    if (content["mIsDisplay"][i].ToUpper().Equals("FALSE"))
                    {
                        ret.Add(item1);
                    }
                }
                //第二级con1 mMenuUI2
                if (uiMaxLen >= 2 && content["mMenuUI2"][i] != "")
                {
                    j3++;
                    //复位性，更新数据了
                    j4 = 0;
                    j5 = 0;
                    j6 = 0;
                    item2 = new MenuTree();
                    // The parent is whichever mMenuUI1 node was built last, whether or not that
                    // node passed the FALSE filter.
                    item2.pId = (item1.id);
                    item2.id = item1.id + j3.ToString() + "_";

                    if (!content["mMenuUI2"][i].Contains("&"))
                    {
                        item2.Text = content["mMenuUI2"][i];
                        item2.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI2"][i].Split(new char[] { '&' });
                        item2.Text = str[0];//菜单Text
                        item2.SubText = str[1];
                    }


                    if (content["mMenuUI3"][i] == "")
                    {
                        item2.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item2.clickCmd = content["mPseudoCmd"][i] + plus;
                        item2.clickId = i.ToString();
                    }
                    else
                    {
                        item2.SubAccourdion = "SubAccourdion";
                    }
                    item2.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item2.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("FALSE"))
                    {
                        ret.Add(item2);
                    }
                }

                //第三级con2 mMenuUI3
                if (uiMaxLen >= 3 && content["mMenuUI3"][i] != "")
                {
                    j4++;
                    j5 = 0;
                    j6 = 0;
                    item3 = new MenuTree();
                    item3.pId = (item2.id);
                    item3.id = item2.id + j4.ToString() + "_";

                    if (!content["mMenuUI3"][i].Contains("&"))
                    {
                        item3.Text = content["mMenuUI3"][i];
                        item3.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI3"][i].Split(new char[] { '&' });
                        item3.Text = str[0];//菜单Text
                        item3.SubText = str[1];
                    }

                    if (content["mMenuUI4"][i] == "")
                    {
                        item3.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item3.clickCmd = content["mPseudoCmd"][i] + plus;
                        item3.clickId = i.ToString();
                    }
                    else
                    {
                        item3.SubAccourdion = "SubAccourdion";
                    }
                    item3.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item3.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("FALSE"))
                    {
                        ret.Add(item3);
                    }
                }
                //第四级con3 mMenuUI4
                if (uiMaxLen >= 4 && content["mMenuUI4"][i] != "")
                {
                    j5++;
                    j6 = 0;
                    item4 = new MenuTree();
                    item4.pId = (item3.id);
                    item4.id = item3.id + j5.ToString() + "_";

                    if (!content["mMenuUI4"][i].Contains("&"))
                    {
                        item4.Text = content["mMenuUI4"][i];
                        item4.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI4"][i].Split(new char[] { '&' });
                        item4.Text = str[0];//菜单Text
                        item4.SubText = str[1];
                    }

                    if (content["mMenuUI5"][i] == "")
                    {
                        item4.SubAccourdion = null;
                        //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                        string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                        for (int k = 1; k <= 5; k++)
                        {
                            switch (k)
                            {
                                case 1:
                                    if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                                case 2:
                                    if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                                case 3:
                                    if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                                case 4:
                                    if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                                case 5:
                                    if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                            }
                        }

                        item4.clickCmd = content["mPseudoCmd"][i] + plus;
                        item4.clickId = i.ToString();
                    }
                    else
                    {
                        item4.SubAccourdion = "SubAccourdion";
                    }
                    item4.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item4.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("FALSE"))
                    {
                        ret.Add(item4);
                    }
                }
                //第五级con4 mMenuUI5
                if (uiMaxLen >= 5 && content["mMenuUI5"][i] != "")
                {
                    j6++;
                    item5 = new MenuTree();
                    item5.pId = (item4.id);
                    // Deepest level, always a leaf with an id lacking the trailing underscore,
                    // built the same way as the displayed loader's fifth level.
                    item5.id = item4.id + j6.ToString();
                    if (!content["mMenuUI5"][i].Contains("&"))
                    {
                        item5.Text = content["mMenuUI5"][i];
                        item5.SubText = "";//非第一级菜单
                    }
                    else
                    {
                        string[] str = content["mMenuUI5"][i].Split(new char[] { '&' });
                        item5.Text = str[0];//菜单Text
                        item5.SubText = str[1];
                    }
                    //如果没有下级控件直接UI1没有值，则命令和参数集合起来
                    item5.SubAccourdion = null;
                    string plus = "";//由父节点指向管理的所有的UI控件而最终生成的子节点生成的参数
                    for (int k = 1; k <= 5; k++)
                    {
                        switch (k)
                        {
                            case 1:
                                if (content["mMenuCmdPara1"][i] != null && content["mMenuCmdPara1"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara1"][i]; } break;
                            case 2:
                                if (content["mMenuCmdPara2"][i] != null && content["mMenuCmdPara2"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara2"][i]; } break;
                            case 3:
                                if (content["mMenuCmdPara3"][i] != null && content["mMenuCmdPara3"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara3"][i]; } break;
                            case 4:
                                if (content["mMenuCmdPara4"][i] != null && content["mMenuCmdPara4"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara4"][i]; } break;
                            case 5:
                                if (content["mMenuCmdPara5"][i] != null && content["mMenuCmdPara5"][i].Replace(" ","").Length > 0) { plus = plus + "," + content["mMenuCmdPara5"][i]; } break;
                        }
                    }

                    item5.clickCmd = content["mPseudoCmd"][i] + plus;
                    item5.clickId = i.ToString();
                    item5.isDisplay = content["mIsDisplay"][i].ToLower();//隐藏属性
                    item5.isInputPara = content["mIsInputPara"][i].ToLower();//是否输入参数
                    if (content["mIsDisplay"][i].ToUpper().Equals("FALSE"))
                    {
                        ret.Add(item5);
                    }

                }
            }


            // Every call creates new MenuTree objects, so lists returned by separate calls or by
            // the two loaders never share nodes.
            return ret;
        }

        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<MenuTreeItem> GetFirstMenuListByRootId(List<MenuTreeItem> list, String id, int ui_group, int ui_selected) {
            
            // Selects the direct children of id, in list order. uiGroupId and uiSelectId are
            // written onto the node held in the input list, so the caller's list keeps these
            // values after the call. Passing a top-level id such as "2_" returns that menu's
            // mMenuUI1 nodes present in the list; passing "0" returns the top-level nodes.
            List<MenuTreeItem> li = new List<MenuTreeItem>();
            foreach (MenuTreeItem item in list)
            {
               
                if (item.pId.Equals(id))
                {
                    //返回UI的一级控件
                    item.uiGroupId = ui_group;
                    item.uiSelectId = ui_selected;
                    // The numbers are set on the source node before TransExpV2<MenuTreeItem,
                    // MenuTreeItem>.Trans is called, and what Trans returns is what the caller
                    // receives.
                    li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                }
            }
            return li;
        }
        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<MenuTreeItem> GetSecondMenuListByRootId(List<MenuTreeItem> list, String id, int ui_group, int ui_selected)
        {
            List<MenuTreeItem> li = new List<MenuTreeItem>();
            // Two passes. The first gathers the ids of id's direct children without stamping or
            // returning those children. The second stamps and returns, for each child in list
            // order, that child's own children. Example: for "1_" with children "1_1_" and "1_2_",
            // nodes with pId "1_1_" come first, then those with pId "1_2_". A child missing from
            // the list contributes no grandchildren, even if they are present.
            List<String> li2 = new List<string>();
            foreach (MenuTreeItem item in list)
            {
                
                if (item.pId.Equals(id))
                {
                    //返回UI的二级控件宽度
                    li2.Add(item.id);
                }
            }
            // The whole list is scanned once per collected child, so cost grows with the number of
            // children times the list size.
            for (int i = 0; i < li2.Count; i++)
            {
                //针对二级菜单区域back的排布
                string s = li2[i];
                foreach (MenuTreeItem item in list)
                {
                    if (item.pId.Equals(s))
                    {
                        //返回三级控件
                        item.uiGroupId = ui_group;
                        item.uiSelectId = ui_selected;
                        li.Add(TransExpV2<MenuTreeItem,MenuTreeItem>.Trans(item));
                    }
                }
            }
            return li;
        }
        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<MenuTreeItem> GetThirdMoreMenuListByRootId(List<MenuTreeItem> list, String id, int ui_group, int ui_selected)
        {
            // Returns the node with exactly this id followed by its descendants level by level,
            // down to five levels below it. The order is all children, then grandchildren grouped
            // by child, then the next generation, and so on. The ids found at each level are kept
            // in li2..li5 to drive the scan of the next level.
            List<MenuTreeItem> li = new List<MenuTreeItem>();
            List<String> li2 = new List<string>();//二级
            List<String> li3 = new List<string>();//三级
            List<String> li4 = new List<string>();//四级
            List<String> li5 = new List<string>();//五级
            foreach (MenuTreeItem item in list)
            {
                
                //返回二级菜单
                if (item.id.Equals(id))
                {
                    li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                }
            }
            // Direct children are stamped, their ids recorded in li2, and they are added after the
            // node itself.
            foreach (MenuTreeItem item in list)
            {
                
                if (item.pId.Equals(id))
                {
                    //返回UI的三级控件
                    item.uiGroupId = ui_group;
                    item.uiSelectId = ui_selected;
                    li2.Add(item.id);
                    li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                }
            }
            for (int i = 0; i < li2.Count; i++)
            {
                //针对二级菜单区域back的排布
                string s = li2[i];
                foreach (MenuTreeItem item in list)
                {
                    
                    if (item.pId.Equals(s))
                    {
                        //返回三级控件
                        item.uiGroupId = ui_group;
                        item.uiSelectId = ui_selected;
                        li3.Add(item.id);
                        li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                    }
                }
            }

            // Each further level repeats the scan using the ids found one level up; a parent
            // missing from the list cuts off its branch, because its id is never collected.
            for (int i = 0; i < li3.Count; i++)
            {
                string s = li3[i];
                foreach (MenuTreeItem item in list)
                {
                    if (item.pId.Equals(s))
                    {
                        //返回四级控件
                        item.uiGroupId = ui_group;
                        item.uiSelectId = ui_selected;
                        li4.Add(item.id);
                        li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                    }
                }
            }

            for (int i = 0; i < li4.Count; i++)
            {
                string s = li4[i];
                foreach (MenuTreeItem item in list)
                {
                    if (item.pId.Equals(s))
                    {
                        //返回五级控件
                        item.uiGroupId = ui_group;
                        item.uiSelectId = ui_selected;
                        li5.Add(item.id);
                        li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                    }
                }
            }

            // The last pass adds the fifth level below id without recording ids, so nothing deeper
            // is returned; from a top-level node this reaches the mMenuUI5 nodes, the deepest the
            // loaders build.
            for (int i = 0; i < li5.Count; i++)
            {
                string s = li5[i];
                foreach (MenuTreeItem item in list)
                {
                    if (item.pId.Equals(s))
                    {
                        //返回五级控件
                        item.uiGroupId = ui_group;
                        item.uiSelectId = ui_selected;
                        li.Add(TransExpV2<MenuTreeItem, MenuTreeItem>.Trans(item));
                    }
                }
            }

            // Order follows levels, not a depth-first walk; a caller needing nested order must
            // rebuild it from pId.
            return li;
        }

        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list">树状List</param>
        /// <param name="name">菜单名字</param>
        /// <returns>菜单项显示列表</returns>
        public static List<MenuTreeItem> GetFirstMenuListByMenuTypeName(List<MenuTreeItem> list, String name, int ui_group, int ui_selected)
        {
            // Looks up the id of the first node whose Text matches name and returns that node's
            // children. When the name is not found, "-1" is passed on as the parent id. Every pId
            // is "0" or an id built from positive counters, so no node matches and the result is
            // empty.
            return GetFirstMenuListByRootId(list, getRootMenuIdByRootMenuName(list, name), ui_group, ui_selected);
        }

        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list">树状List</param>
        /// <param name="name">菜单名字</param>
        /// <returns>菜单项显示列表</returns>
        public static List<MenuTreeItem> GetSecondMenuListByMenuTypeName(List<MenuTreeItem> list, String name, int ui_group, int ui_selected)
        {
            // The name lookup matches any node's Text, not only top-level ones, so a UI node
            // sharing a name with a menu type wins if it comes first in the list.
            String id = getRootMenuIdByRootMenuName(list, name);
            if (id != "-1")
            {
                return GetSecondMenuListByRootId(list, id, ui_group, ui_selected);
            }
            else {
                // An unknown name gives an empty list instead of passing "-1" on.
                return new List<MenuTreeItem>();
            }
        }

        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list">树状List</param>
        /// <param name="name">菜单名字</param>
        /// <returns>菜单项显示列表</returns>
        public static List<MenuTreeItem> GetThirdMoreMenuListByMenuTypeName(List<MenuTreeItem> list, String name, int ui_group, int ui_selected)
        {
            // Same name lookup; the found node and its descendants are returned through
            // GetThirdMoreMenuListByRootId, or an empty list when the name is unknown.
            String id = getRootMenuIdByRootMenuName(list, name);
            if (id != "-1")
            {
                return GetThirdMoreMenuListByRootId(list, id, ui_group, ui_selected);
            }
            else
            {
                return new List<MenuTreeItem>();
            }
        }

        /// <summary>
        /// 返回列表型结构的显示界面，menutree类型转acditem类型算法
        /// </summary>
        /// <param name="list">树状List</param>
        /// <param name="id">根菜单ID</param>
        /// <returns>菜单项显示列表</returns>
        public static List<MenuTreeItem> GetMenuListById(List<MenuTreeItem> list, String id)
        {
            // Takes an id without its trailing underscore and returns the nodes whose id equals it
            // once "_" is appended. Example: "3" becomes "3_" and matches the third top-level
            // node. There is no stamping or TransExpV2 step, so the returned entries are the
            // objects from the input list.
            id = id + "_";//加一个下划线
            List<MenuTreeItem> li = new List<MenuTreeItem>();
            foreach (MenuTreeItem item in list)
            {
                if (item.id.Equals(id))
                {
                    li.Add(item);
                }
            }
            return li;
        }

        /// <summary>
        /// 据子菜单 返回向上最原始的菜单
        /// </summary>
        /// <param name="list"></param>
        /// <param name="p_id"></param>
        /// <returns></returns>
        public static List<MenuTreeItem> GetRootMenuListBySubMenuId(List<MenuTreeItem> list, String p_id)
        {
            // Goes straight to the root: the first segment of a node id is its top-level counter.
            // Example: "2_3_1_" gives "2", then GetMenuListById looks up "2_", the second
            // top-level node. An empty id throws from getRootMenuListBySubMenuId.
            return GetMenuListById(list,getRootMenuListBySubMenuId(p_id));    
        }

        /// <summary>
        /// 据父菜单  返回子菜单
        /// </summary>
        /// <param name="list"></param>
        /// <param name="p_id"></param>
        /// <returns></returns>
        public static List<MenuTreeItem> GetSubMenuListByFatherId(List<MenuTreeItem> list, String p_id)
        {
            // Returns the direct children of p_id as the objects from the list, in list order,
            // with no fields changed.
            List<MenuTreeItem> li = new List<MenuTreeItem>();
            foreach (MenuTreeItem item in list)
            {
                if (item.pId.Equals(p_id))
                {
                    li.Add(item);
                }
            }
            return li;
        }

        #region 返回菜单ID关系算法
        /// <summary>
        /// 据子菜单 返回向上最原始的菜单 Id
        /// </summary>
        /// <param name="p_id"></param>
        /// <returns></returns>
        public static String getRootMenuListBySubMenuId(String p_id)
        {
            // Splits on '_' and returns the text before the first underscore, so "4_1_2_" gives
            // "4"; an id with no underscore comes back whole. The initial "0" is never returned.
            // An empty string throws Exception with a message about the parent node, and a null id
            // throws NullReferenceException at the Length check.
            String root = "0";
            if (p_id.Length > 0)
            {
                String[] strs = p_id.Split('_');
                return root = strs[0];
            }
            else { throw new Exception("父节点有问题"); }
        }
        /// <summary>
        /// 据菜单名ID  返回根菜单ID
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static String getRootMenuIdByRootMenuName(List<MenuTreeItem> list, String name)
        {
            // Scans the list in order and returns the id of the first node whose Text equals name,
            // ignoring case through ToUpper; "-1" means no match. A node with null Text throws
            // NullReferenceException, as does a null name when the list is not empty.
            String id = "-1";
            for (int i = 0; i < list.Count; i++)
            {
                String s = list[i].Text;
               if(s.ToUpper().Equals(name.ToUpper()))
               {
                   id = list[i].id;
                   break;
               }
            }
            return id;
        }
        #endregion
        #endregion

        #region 满足不同类型的菜单转换的类型需求
        /// <summary>
        /// 将Menutree的菜单类型转换为Acditem类型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static AcdItem GetAcdItemFromMenuTreeItem(MenuTreeItem item)
        {
            // Copies the ten data fields one to one. SubAccourdion changes type: only the exact
            // marker "SubAccourdion" gives a newly constructed MenuAccordion, while null, "" or
            // any other text gives null.
            AcdItem r = new AcdItem();
            r.id = item.id;
            r.pId = item.pId;
            r.clickCmd = item.clickCmd;
            r.clickId = item.clickId;
            r.uiGroupId = item.uiGroupId;
            r.uiSelectId = item.uiSelectId;
            r.isInputPara = item.isInputPara;
            r.isDisplay = item.isDisplay;
            r.Text = item.Text;
            r.SubText = item.SubText;
            if (item.SubAccourdion != null && item.SubAccourdion.Equals("SubAccourdion"))
            {
                r.SubAccourdion = new MenuAccordion();
            }
            else
            {
                r.SubAccourdion = null;
            }
            return r;
        }
        /// <summary>
        /// 将Acditem的菜单类型转换为Menutree类型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static MenuTreeItem GetMenuTreeItemFromAcdItem(AcdItem item)
        {
            // Reverse mapping: any non-null MenuAccordion becomes the marker "SubAccourdion", but
            // a null one becomes "" rather than null. A leaf from the loaders, whose marker is
            // null, therefore returns from a round trip through AcdItem with SubAccourdion "",
            // which GetAcdItemFromMenuTreeItem still maps back to null.
            MenuTreeItem r = new MenuTreeItem();
            r.id = item.id;
            r.pId = item.pId;
            r.clickCmd = item.clickCmd;
            r.clickId = item.clickId;
            r.uiGroupId = item.uiGroupId;
            r.uiSelectId = item.uiSelectId;
            r.isInputPara = item.isInputPara;
            r.isDisplay = item.isDisplay;
            r.Text = item.Text;
            r.SubText = item.SubText;
            if (item.SubAccourdion != null)
            {
                r.SubAccourdion = "SubAccourdion";
            }
            else
            {
                r.SubAccourdion = "";
            }
            return r;
        }
        #endregion
        


    }
}
