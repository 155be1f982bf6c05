// Stand-in for the XLua library: the registration helpers that the generated wraps call.
using System;
using XLua.LuaDLL;
using KLua = KeraLua.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        // Pushes the instance metatable, methods, getters and setters.
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            KLua s = KLua.FromIntPtr(L);
            s.CreateTable(0, meta_count + 3);
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            // This stub passes none of csIndexer, csNewIndexer, base_type or the two array
            // indexers on, while XLua builds the instance __index and __newindex from them.
            translator.FinishObject(L, type);
        }

        // Pushes the class table, its metatable (with __call = creator), static getters and static setters.
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            KLua s = KLua.FromIntPtr(L);
            s.CreateTable(0, class_field_count);
            s.NewTable();
            if (creator != null)
            {
                s.PushString("__call");
                ObjectTranslatorPool.Instance.Find(L).luaEnv.PushFunction(L, creator, 0);
                s.RawSet(-3);
            }
            s.CreateTable(0, static_getter_count);
            s.CreateTable(0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.FinishClass(L, type);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            KLua s = KLua.FromIntPtr(L);
            idx = s.AbsIndex(idx);
            s.PushString(name);
            ObjectTranslatorPool.Instance.Find(L).luaEnv.PushFunction(L, func, 0);
            s.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            KLua s = KLua.FromIntPtr(L);
            idx = s.AbsIndex(idx);
            s.PushString(name);
            translator.Push(L, obj);
            s.RawSet(idx);
        }
    }
}
