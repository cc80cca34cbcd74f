using System.Collections.Generic;

namespace alrera.model;

/// <summary>
///     main.json: the menu bar and the toolbar of the main window
/// </summary>
public class MainConfig
{
    public List<EboxMenu> Menus { get; set; } = new();

    public List<EboxTool> Tools { get; set; } = new();
}
