/*
 * Produces random test data: integers from an inclusive range, and names of 3 to 10 letters with a
 * capital first letter, all from one shared Random.
 */
using System;
using System.Linq;

namespace GroupingOnDemand
{
    public static class Make
    {
        private static readonly Random _random = new Random();

        public static int Int(int min, int max)
        {
            // Next excludes its upper bound, so adding one makes max reachable; Int(0, 25) spans
            // all 26 letters.
            return _random.Next(min, max + 1);
        }

        public static string String()
        {
            var letters = Enumerable.Range(0, Int(3, 10)).Select(i => (char)((i == 0 ? 'A' : 'a') + Int(0, 25)));
            return new string(letters.ToArray());
        }
    }
}
