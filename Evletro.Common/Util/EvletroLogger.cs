/*
 * Writes debug lines, which builds without the DEBUG symbol drop.
 */
using System.Diagnostics;

namespace Com.Evletro.Common.Util
{
    public static class EvletroLogger
    {
        public static void d(string text)
        {
            Debug.WriteLine(text);
        }
    }
}
