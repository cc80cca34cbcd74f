/*
 * Menu entry data: an icon, a code, a name, optional nested sub-menus that form a tree, and an
 * Enabled flag that defaults to true.
 */
using System.Collections.Generic;

namespace alrera.model;

/// <summary>
///     检测菜单
/// </summary>
public class EboxMenu
{
    public string? Icon { get; set; }

    public string? Code { get; set; }

    public string? Name { get; set; }

    public List<EboxMenu>? SubMenus { get; set; }

    public bool Enabled { get; set; } = true;
}
