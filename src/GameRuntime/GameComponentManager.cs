/*
 * Keeps a static list of registered components; a lookup returns the first live one whose type is
 * T or derives from it.
 */
using System.Collections.Generic;
using GameFramework;

namespace GameRuntime
{
    /// <summary>
    /// Holds the framework components that GameEntry registers; a destroyed one is never handed
    /// out.
    /// </summary>
    public static class GameComponentManager
    {
        private static readonly List<GameComponent> components_ = new List<GameComponent>();

        public static void RegisterComponent(GameComponent component)
        {
            // Unity's overloaded == makes a destroyed component equal null, so destroyed entries
            // are pruned here and skipped in lookups.
            components_.RemoveAll(c => c == null);
            components_.Add(component);
        }

        public static T GetComponent<T>() where T : GameComponent
        {
            foreach (GameComponent component in components_)
            {
                if (component != null && component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
