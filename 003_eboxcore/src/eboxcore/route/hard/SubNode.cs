namespace eboxcore.route.hard
{
    /// <summary>
    /// 子节点: one connection point of a hard (a module pin, a bus line, a switch pole, a signal
    /// terminal). It is a node of the routing graph and is compared by reference.
    /// ReferenceCount is the number of allocated lines whose path runs through it.
    /// </summary>
    public class SubNode
    {
        public int No { get; set; }
        public AbstractHard Parent { get; set; }
        public int ReferenceCount { get; set; }

        public void ReleaseAll()
        {
            ReferenceCount = 0;
        }

        public override string ToString()
        {
            return (Parent == null ? "" : Parent.GetType().Name + Parent.No + ".") + No;
        }
    }
}
