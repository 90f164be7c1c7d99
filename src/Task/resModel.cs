/*
 * One result row per finished step, holding the step's settings, its average answer time and its
 * answer counts.
 */
namespace task
{
    class resModel
    {
        public int nBlock { get; set; }
        public int Rtime { get; set; }
        public int Ftime { get; set; }
        public int scale { get; set; }
        public int code { get; set; }
        public int AVG_RT { get; set; }
        public int wrongANS { get; set; }
        public int correctANS { get; set; }
    }
}
