/*
 * Mutable data holder pairing an integer with a 手札種類 value; it has no behavior.
 */
using System.Windows.Forms;
using EVNEVIO.Card;

namespace EVNEVIO.Dialog
{
    public class パネル属性
    {
        public int CharaNo;

        public 手札種類 Tefuda;
    };
};
