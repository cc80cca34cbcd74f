using System.Collections.Generic;
using System.Drawing;
using eboxdraw.component;

namespace DrawTools
{
    /// <summary>
    /// The objects of the canvas; index 0 is the newest and is hit first. An index outside the
    /// list gives null.
    /// </summary>
    public class GraphicsList
    {
        private readonly List<DrawObj> list = new List<DrawObj>();

        public DrawObj this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerable<DrawObj> Items
        {
            get { return list; }
        }

        public void Add(DrawObj obj)
        {
            list.Insert(0, obj);
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// Oldest first, so newer objects are painted on top.
        /// </summary>
        public void Draw(Graphics g)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                list[i].Draw(g);
                if (list[i].Selected)
                    list[i].DrawTracker(g);
            }
        }

        public void UnselectAll()
        {
            foreach (DrawObj o in list)
                o.Selected = false;
        }

        public int SelectionCount
        {
            get { return list.FindAll(o => o.Selected).Count; }
        }

        public DrawObj GetSelectedObject(int index)
        {
            List<DrawObj> sel = list.FindAll(o => o.Selected);
            return index >= 0 && index < sel.Count ? sel[index] : null;
        }

        public DrawObj GetFirstSelected()
        {
            return list.Find(o => o.Selected);
        }

        /// <summary>
        /// Adds the objects touched by the rectangle to the selection.
        /// </summary>
        public void SelectInRectangle(Rectangle rectangle)
        {
            foreach (DrawObj o in list)
                if (o.IntersectsWith(rectangle))
                    o.Selected = true;
        }

        /// <summary>
        /// Removes the selected objects; deleted pins are flagged so the pin tool renumbers.
        /// </summary>
        public bool DeleteSelection()
        {
            List<DrawObj> sel = list.FindAll(o => o.Selected);
            foreach (DrawObj o in sel)
            {
                if (o is DrawFooter)
                    ((DrawFooter)o).haveDel = true;
                list.Remove(o);
            }
            return sel.Count > 0;
        }
    }
}
