using System;
using System.Drawing;

namespace alrera.model
{
    /// <summary>
    /// 实验记录: a saved circuit (SaveProjectForm), written with BinaryFormatter as a .tpl file.
    /// </summary>
    [Serializable]
    public class UserTemplate
    {
        public string Id { get; set; }
        public string ProjectId { get; set; }
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string DateTime { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// Whether Template holds the wires.
        /// </summary>
        public bool SaveLine { get; set; }
        public Bitmap CanvasSnap { get; set; }
        public Template Template { get; set; }
    }
}
