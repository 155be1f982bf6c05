// Stand-in for the game framework library: its exception type.
using System;

namespace GameFramework
{
    public class GameException : Exception
    {
        public GameException(string message) : base(message)
        {
        }
    }
}
