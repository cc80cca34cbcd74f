using eboxdraw.component;
using System;
using System.Collections.Generic;

namespace alrera.model
{
    /// <summary>
    /// 模板: the canvas as modules of components, wires and the canvas pan, at zoom 1.
    /// </summary>
    [Serializable]
    public class Template
    {
        public Template(List<TemplateModule> modules, List<TemplateLine> lines)
        {
            Modules = modules ?? new List<TemplateModule>();
            Lines = lines ?? new List<TemplateLine>();
        }

        public List<TemplateModule> Modules { get; set; }
        public List<TemplateLine> Lines { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
    }

    /// <summary>
    /// The components of one module position; Pos -1 holds the rails, -2 the instruments.
    /// </summary>
    [Serializable]
    public class TemplateModule
    {
        public TemplateModule(string guid, string moduleId, string name, int pos, string createDate)
        {
            Guid = guid;
            ModuleId = moduleId;
            Name = name;
            Pos = pos;
            CreateDate = createDate;
        }

        public string Guid { get; set; }
        public string ModuleId { get; set; }
        public string Name { get; set; }
        public int Pos { get; set; }
        public string CreateDate { get; set; }
        public List<TemplateCmpt> CmptList { get; set; } = new List<TemplateCmpt>();
    }

    /// <summary>
    /// One canvas component: its Key, the library item, its class name (DrawDevice, DrawVcc, DrawDs ...),
    /// name, direction, "x,y" offset on the canvas and drawing order.
    /// </summary>
    [Serializable]
    public class TemplateCmpt
    {
        public TemplateCmpt(string key, string itemId, string typeName, string tag, string name, CmptDirect direct, string location, int index)
        {
            Key = key;
            ItemId = itemId;
            TypeName = typeName;
            Tag = tag;
            Name = name;
            Direct = direct;
            Location = location;
            Index = index;
        }

        public string Key { get; set; }
        public string ItemId { get; set; }
        public string TypeName { get; set; }
        public string Tag { get; set; }
        public string Name { get; set; }
        public CmptDirect Direct { get; set; }
        public string Location { get; set; }
        public int Index { get; set; }
    }

    /// <summary>
    /// A wire: the Key and pin index of the component at each end, and its colour (ARGB).
    /// </summary>
    [Serializable]
    public class TemplateLine
    {
        public string StartKey { get; set; }
        public int StartIndex { get; set; }
        public string EndKey { get; set; }
        public int EndIndex { get; set; }
        public int Color { get; set; }
    }
}
