/*
 * Holds two X cursors (AX, BX) and two Y cursors (AY, BY) as fractions of the plot and pushes them
 * to the owning UserForm. Each Move call shifts one cursor by MStep, clamps the value it reports
 * into 0..1, writes it to the form's matching position field and redraws. DispCursers and
 * UnDispCursers switch all four cursor lines and the selector buttons on or off together. Every
 * call uses the form and button array given at construction, so neither may be null.
 */
using System;
using System.Windows.Forms;

namespace alrera
{
    public class DSCursor
    {
        private UserForm mUserDispFrom;
        private bool mIsCursorEnable = false;
        private string mCursorSelectItem = "";
        /// <summary>
        /// The DispCursers and UnDispCursers loops enable or disable these buttons as a group; an
        /// empty array just skips the loop.
        /// </summary>
        private RadioButton[] mABXYs;

        /// <summary>
        /// Fraction of the full range moved per Move call; at 0.005 a cursor needs 200 steps to
        /// cross from 0 to 1.
        /// </summary>
        private float mStep = 0.005f;
        /// <summary>
        /// Running positions changed by the Move methods; unlike the mDis values they are not
        /// clamped, so they can go below 0 or above 1.
        /// </summary>
        private float mCalAX = 0.3f;
        private float mCalBX = 0.7f;
        private float mCalAY = 0.3f;
        private float mCalBY = 0.7f;
        /// <summary>
        /// Positions sent to the form; the Move methods keep them within 0..1, but the public
        /// setters do not check.
        /// </summary>
        private float mDisAX = 0.3f;
        private float mDisBX = 0.7f;
        private float mDisAY = 0.3f;
        private float mDisBY = 0.7f;
        public bool MIsCursorEnable
        {
            get { return mIsCursorEnable; }
            set { mIsCursorEnable = value; }
        }

        public string MCursorSelectItem
        {
            get { return mCursorSelectItem; }
            set { mCursorSelectItem = value; }
        }

        public float MStep
        {
            get { return mStep; }
            set { mStep = value; }
        }

        public float MDisAX
        {
            get { return mDisAX; }
            set { mDisAX = value; }
        }

        public float MDisBX
        {
            get { return mDisBX; }
            set { mDisBX = value; }
        }

        public float MDisAY
        {
            get { return mDisAY; }
            set { mDisAY = value; }
        }

        public float MDisBY
        {
            get { return mDisBY; }
            set { mDisBY = value; }
        }

        private float mDelteX = 0; //X delta value
        private float mDelteY = 0; //Y delta value
        private float mMult_DelteX = 0; //1/X delta value
        private String mDispDelteX = "*****";
        private String mDispDelteY = "*****";
        private String mDispMult_DelteX = "*****";
        private string mDispDelteX_Unit = "s";
        private string mDispDelteY_Unit = "V";
        private string mDispMult_DelteX_Unit = "Hz";

        public DSCursor(UserForm userForm,RadioButton[] abxy)
        {
            mABXYs = abxy;
            mUserDispFrom = userForm;
        }

        public void DispCursers()
        {
            foreach (RadioButton rb in mABXYs)
                rb.Enabled = true;
            mUserDispFrom.m_SySisDispCursorAXLine = true;
            mUserDispFrom.m_SySisDispCursorBXLine = true;
            mUserDispFrom.m_SySisDispCursorAYLine = true;
            mUserDispFrom.m_SySisDispCursorBYLine = true;
            // The redraw comes after all four flags are set, so the lines appear in a single
            // refresh.
            mUserDispFrom.f_Graph_Refresh();
        }

        public void UnDispCursers()
        {
            foreach (RadioButton rb in mABXYs)
                rb.Enabled = false;
            mUserDispFrom.m_SySisDispCursorAXLine = false;
            mUserDispFrom.m_SySisDispCursorBXLine = false;
            mUserDispFrom.m_SySisDispCursorAYLine = false;
            mUserDispFrom.m_SySisDispCursorBYLine = false;
            mUserDispFrom.f_Graph_Refresh();
        }

        public void MoveAX(int ax)
        {
            // A positive argument moves AX down by one step and a negative one moves it up; zero
            // only re-sends the current value. Example: 0.3 with ax = 1 gives 0.295.
            if (ax > 0)
                mCalAX -=  mStep;
            else if (ax < 0)
                mCalAX += mStep;
            MDisAX = mCalAX;
            // Only the displayed copy is clamped. If mCalAX has drifted to -0.01, the form gets 0,
            // and several calls in the other direction pass before the shown value leaves 0.
            if (mCalAX <= 0)
                MDisAX = 0;
            if (mCalAX >= 1)
                MDisAX = 1;

            mUserDispFrom.m_SySCursorAXPosition = MDisAX;
            mUserDispFrom.f_Graph_Refresh();
        }

        public void MoveBX(int bx)
        {
            // Same scheme as MoveAX: a positive argument lowers BX and a negative one raises it.
            if (bx > 0)
                mCalBX -= mStep;
            else if (bx < 0)
                mCalBX += mStep;
            MDisBX = mCalBX;
            if (mCalBX <= 0)
                MDisBX = 0;
            if (mCalBX >= 1)
                MDisBX = 1;

            mUserDispFrom.m_SySCursorBXPosition = MDisBX;
            mUserDispFrom.f_Graph_Refresh();
        }

        public void MoveAY(int ay)
        {
            // The Y cursors use the opposite sign from X: a positive argument raises AY by one
            // step, so 0.3 with ay = 1 becomes 0.305.
            if (ay > 0)
                mCalAY += mStep;
            else if (ay < 0)
                mCalAY -= mStep;
            MDisAY = mCalAY;
            if (mCalAY <= 0)
                MDisAY = 0;
            if (mCalAY >= 1)
                MDisAY = 1;

            mUserDispFrom.m_SySCursorAYPosition = MDisAY;
            mUserDispFrom.f_Graph_Refresh();
        }

        public void MoveBY(int by)
        {
            // Same as MoveAY for the B cursor, with only the displayed value clamped.
            if (by > 0)
                mCalBY += mStep;
            else if (by < 0)
                mCalBY -= mStep;
            MDisBY = mCalBY;
            if (mCalBY <= 0)
                MDisBY = 0;
            if (mCalBY >= 1)
                MDisBY = 1;

            mUserDispFrom.m_SySCursorBYPosition = MDisBY;
            mUserDispFrom.f_Graph_Refresh();
        }


    }
}
