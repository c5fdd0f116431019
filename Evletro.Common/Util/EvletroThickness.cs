/*
 * Short static helpers that build Thickness values. The two-value form puts horizontal on left and
 * right, and vertical on top and bottom.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Util
{
    public static class EvletroThickness
    {
        public static Thickness Thickness(double horizontal, double vertical)
        {
            return new Thickness(horizontal, vertical);
        }

        public static Thickness Thickness(double left, double top, double right, double bottom)
        {
            return new Thickness(left, top, right, bottom);
        }
    }
}
