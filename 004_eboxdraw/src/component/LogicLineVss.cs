using eboxcore.route;
using eboxcore.route.hard;

namespace eboxdraw.component
{
    /// <summary>
    /// 电源逻辑线
    /// </summary>
    public class LogicLineVss
    {
        /// <summary>
        /// 起点固定端
        /// </summary>
        public DrawFoot StartFoot { get; set; }
        /// <summary>
        /// 终点固定端(可能为空)
        /// </summary>
        public DrawFoot EndFoot { get; set; }
        /// <summary>
        /// 逻辑线(可能为空)
        /// </summary>
        public LogicLine Line { get; set; }
        /// <summary>
        /// 电源
        /// </summary>
        public int Vss { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public LogicLineVss(DrawFoot start, DrawFoot end)
        {
            // EndFoot is read below without a null check, so end must be non-null here despite its
            // doc comment.
            StartFoot = start;
            EndFoot = end;
            if (StartFoot.Parent is DrawVss || EndFoot.Parent is DrawVss)
            {
                DrawFoot vss = null, tmp = null;
                if (StartFoot.Parent is DrawVss)
                {
                    vss = StartFoot;
                    tmp = EndFoot;
                }
                else
                {
                    vss = EndFoot;
                    tmp = StartFoot;
                }
                // A DrawVss that is neither DrawVcc nor DrawGnd leaves Vss at 0 and Line null, so
                // Validate returns false.
                if (vss.Parent is DrawVcc)
                {
                    // Vss is the slot 16 of the tmp foot's 16-slot block: LogicIndex 21 with
                    // NodeIndex 5 gives 32.
                    Vss = tmp.LogicIndex + 16 - tmp.NodeIndex;
                    // A foot already on slot 16 needs no wire, so Line stays null and only the Vss
                    // count is used.
                    if (tmp.NodeIndex != 16)
                        Line = new LogicLine(tmp.LogicIndex, Vss);
                }
                else if (vss.Parent is DrawGnd)
                {
                    // Same as the VCC case with slot 8: LogicIndex 21 with NodeIndex 5 gives 24.
                    Vss = tmp.LogicIndex + 8 - tmp.NodeIndex;
                    if (tmp.NodeIndex != 8)
                        Line = new LogicLine(tmp.LogicIndex, Vss);
                }
            }
            else
            {
                Line = new LogicLine(StartFoot.LogicIndex, EndFoot.LogicIndex);
            }
        }
        /// <summary>
        /// 校验 
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            if (Vss != 0 && Line != null)
            {
                // Vss is 1-based; Vss 32 gives block index 1 and sub 16, Vss 24 gives index 1 and
                // sub 8.
                int index = (Vss - 1) / 16;
                int sub = (Vss - 1) % 16 + 1;
                if (sub == 16)
                {
                    // SubNodes is 0-based, so sub 16 is SubNodes[15].
                    if (LogicLineManager.Instance.Validate(AtlasFactory.Instance.NodeList[index].SubNodes[15]) ==LogicLineValidateResult.FIX)
                        return false;
                    // VCC is raised only for the trial check and lowered straight after, so the
                    // line is tested as if the supply were already reserved.
                    AtlasFactory.Instance.NodeList[index].VCC++;
                    bool flag = LogicLineManager.Instance.Validate(Line, true) == LogicLineValidateResult.SUCCESS;
                    AtlasFactory.Instance.NodeList[index].VCC--;
                    return flag;
                }
                else if (sub == 8)
                {
                    if (LogicLineManager.Instance.Validate(AtlasFactory.Instance.NodeList[index].SubNodes[7]) == LogicLineValidateResult.FIX)
                        return false;
                    // Same trial reservation as the VCC branch, for GND.
                    AtlasFactory.Instance.NodeList[index].GND++;
                    bool flag = LogicLineManager.Instance.Validate(Line, true) == LogicLineValidateResult.SUCCESS;
                    AtlasFactory.Instance.NodeList[index].GND--;
                    return flag;
                }
            }
            else if (Vss != 0)
            {
                int index = (Vss - 1) / 16;
                int sub = (Vss - 1) % 16 + 1;
                if (sub == 16)
                {
                    return LogicLineManager.Instance.Validate(AtlasFactory.Instance.NodeList[index].SubNodes[15]) == LogicLineValidateResult.SUCCESS;
                }
                else if (sub == 8)
                {
                    return LogicLineManager.Instance.Validate(AtlasFactory.Instance.NodeList[index].SubNodes[7]) == LogicLineValidateResult.SUCCESS;
                }
            }
            else if (Line != null)
            {
                return LogicLineManager.Instance.Validate(Line, true) == LogicLineValidateResult.SUCCESS;
            }
            // Also reached when sub is neither 16 nor 8, or when both Vss and Line are empty.
            return false;
        }
        /// <summary>
        /// 分配
        /// </summary>
        public void Allocate()
        {
            // Allocate and Release must use the same Vss and Line so the VCC/GND counters and the
            // line set stay balanced.
            if (Vss != 0)
            {
                int index = (Vss - 1) / 16;
                int sub = (Vss - 1) % 16 + 1;
                if (sub == 16)
                {
                    AtlasFactory.Instance.NodeList[index].VCC++;
                }
                else if (sub == 8)
                {
                    AtlasFactory.Instance.NodeList[index].GND++;
                }
            }
            if (Line != null)
            {
                LogicLineManager.Instance.AddLine(Line);
            }
        }
        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            if (Vss != 0)
            {
                int index = (Vss - 1) / 16;
                int sub = (Vss - 1) % 16 + 1;
                if (sub == 16)
                {
                    AtlasFactory.Instance.NodeList[index].VCC--;
                }
                else if (sub == 8)
                {
                    AtlasFactory.Instance.NodeList[index].GND--;
                }
            }
            if (Line != null)
            {
                LogicLineManager.Instance.Remove(Line, true);
            }
        }
    }
}
