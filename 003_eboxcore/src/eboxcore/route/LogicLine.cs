
namespace eboxcore.route
{
    /// <summary>
    /// 逻辑线类型
    /// </summary>
    public enum LogicLineType
    {
        NodeInside,
        NodeNode,
        NodeIn,
        NodeOut,
        InOut
    }

    /// <summary>
    /// 逻辑线校验结果
    /// </summary>
    public enum LogicLineValidateResult
    {
        OK,
        NORESOURCE,
        SHORTOUT,
        EXISTS
    }
}
