/*
 * Classifies a test instrument from its resource address and description text. It returns an
 * identity string "model_type_company_address_description", or null when no rule matches. One
 * chain of else-if rules runs, and the first rule that matches wins, so the order decides the
 * result where several rules could apply. RIGOL rules need a marker in the upper-cased address and
 * RIGOL in the description. SIGLENT rules look only at the address, and the TEKTRONIX, KEYSIGHT
 * and GWINSTEK rules look only at the description. The model codes DS, DG, DM and DP are paired
 * with the types oscilloscope, signal source, multimeter and power supply.
 */
namespace eboxcore.util
{
    public class FactoryInfo
    {
        /// <summary>
        /// 根据设备地址和描述判断仪器的厂家和类型
        /// </summary>
        /// <param name="strdata"></param>
        /// <param name="desc"></param>
        public static string GetFactoryInfo(string strdata, string desc)
        {
            string strModel = "";
            string strType = "";
            string strCompany = "";
            string strSN = "";
            // Stays null unless a rule matches, and null is what the caller gets for an unknown
            // instrument.
            string strIDN = null;
            int len = 0;

            strModel = ""; strType = ""; strCompany = "" ; strSN = ""; 
            if (len == 0)
            {
                // Only the address is upper-cased here, so address markers such as "::DG" match in
                // any case. The description checks upper-case desc separately at each test. A null
                // strdata throws here, before any rule runs.
                string datastr = strdata.ToUpper();
                //判断RIGOL示波器
                if ((datastr.Contains("::DS7") || datastr.Contains("::DS2") || datastr.Contains("::DS1") || datastr.Contains("::MS5E") || datastr.Contains("::MSO7") || datastr.Contains("::MSO2") || datastr.Contains("::MSO1"))  && desc.ToUpper().Contains("RIGOL"))
                {
                    // An address with one of these markers but no RIGOL in the description skips
                    // every RIGOL rule. It may still match a later rule on the description alone.
                    strModel = "DS";
                    strType = "示波器";
                    strCompany = "RIGOL";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }
                else if (datastr.Contains("::DG") && desc.ToUpper().Contains("RIGOL"))
                {
                    strModel = "DG";
                    strType = "信号源";
                    strCompany = "RIGOL";
                    strSN = strdata;
                    // Example: strdata "usb0::dg1::instr" with desc "Rigol DG" gives
                    // "DG_信号源_RIGOL_usb0::dg1::instr_Rigol DG". strSN keeps the address in its
                    // original case.
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }
                else if (datastr.Contains("::DM") && desc.ToUpper().Contains("RIGOL"))
                {
                    strModel = "DM";
                    strType = "万用表";
                    strCompany = "RIGOL";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }
                else if (datastr.Contains("::DP") && desc.ToUpper().Contains("RIGOL"))
                {
                    strModel = "DP";
                    strType = "电源";
                    strCompany = "RIGOL";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }
                //判断SDS1102CML+
                else if (datastr.Contains("::SDS") )
                {
                    // SIGLENT rules need no brand in the description, so any address containing
                    // "::SDS" is taken as a SIGLENT oscilloscope.
                    strModel = "DS";
                    strType = "示波器";
                    strCompany = "SIGLENT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }  

                //判断SDG1025 SDG1032X
                else if (datastr.Contains("::SDG"))
                {
                    strModel = "DG";
                    strType = "信号源";
                    strCompany = "SIGLENT";
                    strSN = strdata;
                    // SDG addresses get the DG model code, the same code the RIGOL signal-source
                    // rule uses, so each instrument type maps to one code whatever the maker.
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;   // SDG1025 | SDG1032X | SDG2042X  
                }
                //判断SDM3055
                else if (datastr.Contains("::SDM"))
                {
                    strModel = "DM";
                    strType = "万用表";
                    strCompany = "SIGLENT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;  // SDM3055
                }

                else if (datastr.Contains("::SPD"))
                {
                    strModel = "DP";
                    strType = "电源";
                    strCompany = "SIGLENT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc; //SPD3303X
                }

                //判断 MSO44和 MSO54  TBS2000
                else if ((desc.ToUpper().Contains("TBS") || desc.ToUpper().Contains("MSO")) && desc.ToUpper().Contains("TEKTRONIX"))  
                {
                    // From here on the address is not examined and the rules match words in the
                    // description. Reaching these rules with a null desc throws.
                    strModel = "DS";
                    strType = "示波器";
                    strCompany = "TEKTRONIX";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;  //MSO44
                }
                //判断AFG31101  AFG31161
                else if (desc.ToUpper().Contains("AFG") && desc.ToUpper().Contains("TEKTRONIX"))
                {
                    strModel = "DG";
                    strType = "信号源";
                    strCompany = "TEKTRONIX";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;  //AFG31101  AFG31161
                }

                else if (desc.Contains("::SDM") && desc.ToUpper().Contains("TEKTRONIX"))
                {
                    // These two TEKTRONIX rules search desc for "::SDM" and "::SPD" without
                    // upper-casing it, so only those exact upper-case markers match.
                    strModel = "DM";
                    strType = "万用表";
                    strCompany = "TEKTRONIX";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }

                else if (desc.Contains("::SPD") && desc.ToUpper().Contains("TEKTRONIX"))
                {
                    strModel = "DP";
                    strType = "电源";
                    strCompany = "TEKTRONIX";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }

                //判断DSOX1202G DSOX2014G  MSOX4154A
                else if (desc.ToUpper().Contains("DS") && desc.ToUpper().Contains("KEYSIGHT"))
                {
                    // Any KEYSIGHT description containing "DS" is taken as an oscilloscope before
                    // the DG, DM and DP rules are tried. The order therefore decides a description
                    // that holds more than one of these codes.
                    strModel = "DS";
                    strType = "示波器";
                    strCompany = "KEYSIGHT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc; //DSOX1202G DSOX2014G  MSOX4154A
                }

                else if (desc.ToUpper().Contains("DG") && desc.ToUpper().Contains("KEYSIGHT"))
                {
                    strModel = "DG";
                    strType = "信号源";
                    strCompany = "KEYSIGHT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }

                else if (desc.Contains("DM") && desc.ToUpper().Contains("KEYSIGHT"))
                {
                    // The DM and DP tests for KEYSIGHT and GW compare desc as written, so a
                    // lower-case "dm" does not match, while the brand test ignores case.
                    strModel = "DM";
                    strType = "万用表";
                    strCompany = "KEYSIGHT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }
                else if (desc.Contains("DP") && desc.ToUpper().Contains("KEYSIGHT"))
                {
                    strModel = "DP";
                    strType = "电源";
                    strCompany = "KEYSIGHT";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }

                //判断 GDS1054B
                else if (desc.ToUpper().Contains("GDS") && desc.ToUpper().Contains("GW"))
                {
                    // Any description with "GW" in upper case counts as the GWINSTEK brand. The
                    // GDS, MFG, DM and DP tests follow in that order.
                    strModel = "DS";
                    strType = "示波器";
                    strCompany = "GWINSTEK";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;  //GDS1054B
                }

                 //判断 MFG2820
                else if (desc.ToUpper().Contains("MFG") && desc.ToUpper().Contains("GW"))
                {
                    strModel = "DG";
                    strType = "信号源";
                    strCompany = "GWINSTEK";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;  //MFG2820
                }

                //判断GDM9161 GDM8261A
                else if (desc.Contains("DM") && desc.ToUpper().Contains("GW"))
                {
                    strModel = "DM";
                    strType = "万用表";
                    strCompany = "GWINSTEK";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;  //GDM9161 GDM8261A
                }

                else if (desc.Contains("DP") && desc.ToUpper().Contains("GW"))
                {
                    strModel = "DP";
                    strType = "电源";
                    strCompany = "GWINSTEK";
                    strSN = strdata;
                    strIDN = strModel + "_" + strType + "_" + strCompany + "_" + strSN + "_" + desc;
                }

                // 型号_类型_公司_地址_描述
                else
                {
                    // No rule matched, so the caller receives null rather than an empty string.
                    strIDN = null;
                }

                return strIDN;
            }
            else
                return strIDN;
        }
    }
}
