/*
 * Describes one timed step: block, durations, tick interval, code.
 */
namespace task
{
    class Step
    {
        public int nBlock { get; set; }
        public int Rtime { get; set; }
        public int Ftime { get; set; }
        public int scale { get; set; }
        public int code { get; set; }
    }
}
