/*
 * Stores the screen parameters and user form passed to its constructor in private fields; the
 * class defines no other behaviour.
 */
using System.Windows.Forms;

namespace alrera
{
    public class DSTrigger
    {
        private UserForm mUserDispFrom;
        private DSScreenPara mScreenPara;

        private string[] mTrigType, mTrigSource, mTrigCouple, mTrigEdge, mTrigSweep;


        public DSTrigger(DSScreenPara screenPara, UserForm userForm)
        {
            mUserDispFrom = userForm;
            mScreenPara = screenPara;
        }


    }
}
