/*
 * Holds a named list of step results with the color difference.
 */
using System.Collections.Generic;

namespace task
{
    class Jres
    {
        public string name { get; set; }
        public List<resModel> resdata { get; set; }

        public int colordiff = variables.colordiff;

    }
}
