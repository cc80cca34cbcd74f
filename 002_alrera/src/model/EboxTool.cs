/*
 * Tool menu entry data: icon, code, name and type strings, plus an Enabled flag that defaults to
 * true.
 */
namespace alrera.model;

/// <summary>
///     设备工具相关的菜单
/// </summary>
public class EboxTool
{
    public string? Icon { get; set; }

    public string? Code { get; set; }

    public string? Name { get; set; }

    public string? Type { get; set; }

    public bool Enabled { get; set; } = true;
}
