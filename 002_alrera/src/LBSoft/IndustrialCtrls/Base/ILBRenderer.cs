/*
 * A control's paint sets Control to itself, then calls Update, then Draw.
 */
using System;
using System.Drawing;

namespace LBSoft.IndustrialCtrls.Base
{
    public interface ILBRenderer : IDisposable
    {
        object Control
        {
            get;
            set;
        }

        bool Update();

        void Draw(Graphics Gr);
    }
}
