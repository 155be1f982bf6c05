// Stand-in for the game framework library: creates each module on first request (interface IName
// gives class Name in the same namespace), ticks the modules and shuts them down.
using System;
using System.Collections.Generic;

namespace GameFramework
{
    public static class GameModuleManager
    {
        private static readonly List<GameModule> s_modules = new List<GameModule>();

        public static T GetModule<T>() where T : class
        {
            foreach (GameModule module in s_modules)
            {
                if (module is T found)
                {
                    return found;
                }
            }

            Type interfaceType = typeof(T);
            Type moduleType = interfaceType.Assembly.GetType(interfaceType.Namespace + "." + interfaceType.Name.Substring(1));
            if (moduleType == null)
            {
                throw new GameException("Can not find game module type for " + interfaceType.FullName);
            }

            GameModule created = (GameModule)Activator.CreateInstance(moduleType, true);
            // Modules are kept in the order first requested, so Update runs them in that order and
            // Shutdown in reverse; the library orders its modules by priority instead.
            s_modules.Add(created);
            return created as T;
        }

        public static void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (GameModule module in s_modules.ToArray())
            {
                module.Update(elapseSeconds, realElapseSeconds);
            }
        }

        public static void Shutdown()
        {
            for (int i = s_modules.Count - 1; i >= 0; i--)
            {
                s_modules[i].Shutdown();
            }
            s_modules.Clear();
        }
    }

    internal abstract class GameModule
    {
        internal abstract void Update(float elapseSeconds, float realElapseSeconds);

        internal abstract void Shutdown();
    }
}
