using eboxdraw.component;

namespace alrera.model
{
    /// <summary>
    /// Canvas elements to their template form.
    /// </summary>
    public class TemplateConvert
    {
        public static TemplateLine DrawLineToTemplateLine(DrawLine line)
        {
            return new TemplateLine
            {
                StartKey = line.StartFoot.Parent.Key,
                StartIndex = line.StartFoot.Index,
                EndKey = line.EndFoot.Parent.Key,
                EndIndex = line.EndFoot.Index,
                Color = line.Color.ToArgb()
            };
        }
    }
}
