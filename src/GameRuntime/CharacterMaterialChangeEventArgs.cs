using GameFramework.Event;

namespace GameRuntime
{
    /// <summary>
    /// Fired by a character's information when its material changes; the sender is that
    /// CharacterInformation.
    /// </summary>
    public class CharacterMaterialChangeEventArgs : GameEventArgs
    {
        public static readonly int EventID = typeof(CharacterMaterialChangeEventArgs).GetHashCode();

        public override int ID
        {
            get { return EventID; }
        }

        public override void Clear()
        {
        }
    }
}
