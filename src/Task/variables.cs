/*
 * Holds process-wide static settings, counters and result lists that forms read and write
 * directly.
 */
using System.Collections.Generic;

namespace task
{
    static class variables
    {
        public static int LT = 20;
        public static int MT = 30;
        public static int HT = 40;
        public static int numberofblocks = 3;
        public static int breaklength = 30;
        /// <summary>
        /// These three counters have no initializer, so they start at zero.
        /// </summary>
        public static int colordiff;
        public static int wrongans;
        public static int correctans;
        /// <summary>
        /// Starts null until assigned.
        /// </summary>
        public static List<Step> CM;
        public static List<resModel> finalres = new List<resModel>();
    }
}
