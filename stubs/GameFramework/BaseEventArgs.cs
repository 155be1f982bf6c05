// Stand-in for the game framework library: the base of event arguments, with this fork's ID.
using System;

namespace GameFramework
{
    public abstract class BaseEventArgs : EventArgs
    {
        public abstract int ID
        {
            get;
        }

        public abstract void Clear();
    }
}
