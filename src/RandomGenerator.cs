using System;

namespace Obsalin
{
    public class RandomGenerator
    {
        static readonly Random random = new Random();

        /// <summary>
        /// A random whole number from min to max, both included.
        /// </summary>
        public int RandomNumber(int min, int max)
        {
            return random.Next(min, max + 1);
        }
    }
}
