// Stand-in for the XLua library: references from C# to Lua tables and functions.
using System;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected internal readonly int luaReference;
        protected internal readonly LuaEnv luaEnv;
        bool disposed;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        // Runs on the finalizer thread: only queues the release for the env's thread.
        ~LuaBase()
        {
            if (!disposed && luaEnv != null)
            {
                luaEnv.QueueUnref(luaReference);
            }
        }

        public virtual void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                luaEnv.Unref(luaReference);
                GC.SuppressFinalize(this);
            }
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public T Get<T>(string key)
        {
            return (T)GetField(key, typeof(T));
        }

        public TValue Get<TKey, TValue>(TKey key)
        {
            return (TValue)GetField(key, typeof(TValue));
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            value = (TValue)GetField(key, typeof(TValue));
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            KLua s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            luaEnv.translator.Push(L, key);
            luaEnv.translator.Push(L, value);
            if (LuaDLL.Lua.xlua_psettable(L, -3) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            s.SetTop(oldTop);
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            KLua s = luaEnv.state;
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            s.RawGetInteger(LuaRegistry.Index, metaTable.luaReference);
            s.SetMetaTable(-2);
            s.Pop(1);
        }

        // t[key] through metamethods, converted to type; a missing key gives the type's default.
        internal object GetField(object key, Type type)
        {
            luaEnv.ReleaseQueued();
            KLua s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            luaEnv.translator.Push(L, key);
            if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            // There is no nil check before converting. XLua's Get throws InvalidCastException when
            // a nil value is read into a value type.
            object result = luaEnv.translator.ConvertArg(L, -1, type);
            s.SetTop(oldTop);
            return result;
        }

        // table:name(args...) with one result converted to returnType (none for void).
        internal object CallMethod(string name, object[] args, Type returnType)
        {
            KLua s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            int err = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            s.PushString(name);
            if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            if (!s.IsFunction(-1))
            {
                s.PushString("no such function " + name);
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            s.PushCopy(-2);
            s.Remove(-3);
            return luaEnv.translator.CallAt(err, oldTop, 1, args, returnType);
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public object[] Call(params object[] args)
        {
            KLua s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            int err = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                luaEnv.translator.Push(L, args[i]);
            }
            if (s.PCall(n, -1, err) != LuaStatus.OK)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            object[] results = new object[s.GetTop() - err];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = luaEnv.translator.GetObject(L, err + 1 + i, typeof(object));
            }
            s.SetTop(oldTop);
            return results;
        }

        // The body of delegates made from this function.
        internal object Invoke(object[] args, Type returnType)
        {
            IntPtr L = luaEnv.L;
            int oldTop = luaEnv.state.GetTop();
            int err = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
            luaEnv.state.RawGetInteger(LuaRegistry.Index, luaReference);
            return luaEnv.translator.CallAt(err, oldTop, 0, args, returnType);
        }
    }
}
