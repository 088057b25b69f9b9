using System;

namespace Obravel.Common
{
    public static class CustomRandom
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// Returns a random number from min up to, but not including, max.
        /// </summary>
        public static int RandomRange(int min, int max)
        {
            lock (Random)
                return Random.Next(min, max);
        }
    }
}
