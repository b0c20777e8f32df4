using System;

namespace Obsalin
{
    public class RandomGenerator
    {
        private static readonly Random Random = new Random();

        /// <summary>A whole number from min to max, both included.</summary>
        public int RandomNumber(int min, int max)
        {
            return Random.Next(min, Math.Max(min, max) + 1);
        }
    }
}
