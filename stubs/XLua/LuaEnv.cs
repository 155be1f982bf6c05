// Stand-in for the XLua library: the Lua environment, on a KeraLua state.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using KeraLua;
using XLua.LuaDLL;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        // Helpers that must run in Lua: the wrapper that raises errors for managed functions,
        // protected get/set, the instance and class metatables, the CS namespaces and the searcher.
        const string Bootstrap = @"
local error, select, rawget, rawset, rawequal, setmetatable, type, sub, tostring, traceback =
    error, select, rawget, rawset, rawequal, setmetatable, type, string.sub, tostring, debug.traceback
local MARK = {}
local obj_index, obj_newindex, obj_gc, find_type, custom_load
local class_types = setmetatable({}, { __mode = 'k' })
local H = { MARK = MARK }
local function check(...)
    if rawequal((...), MARK) then error((select(2, ...)), 0) end
    return ...
end
function H.wrap(f)
    return function(...) return check(f(...)) end
end
function H.pget(t, k) return t[k] end
function H.pset(t, k, v) t[k] = v end
function H.errfunc(e) return traceback(tostring(e), 2) end
function H.tostring(e) return tostring(e) end
function H.finish_obj(meta, methods, getters, setters)
    meta.__gc = obj_gc
    meta.__index = function(o, k)
        local v = methods[k]
        if v ~= nil then return v end
        v = getters[k]
        if v ~= nil then return v(o) end
        if type(k) == 'string' and sub(k, 1, 2) ~= '__' then
            v = rawget(meta, k)
            if v ~= nil then return v end
        end
        local c
        v, c = obj_index(o, k)
        if c then methods[k] = v end
        return v
    end
    meta.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then s(o, v) else obj_newindex(o, k, v) end
    end
end
function H.finish_cls(cls, meta, getters, setters, cls_index, cls_newindex, ctor, ty)
    meta.__index = function(t, k)
        local g = getters[k]
        if g ~= nil then return g() end
        local v, c = cls_index(t, k)
        if c then rawset(t, k, v) end
        return v
    end
    meta.__newindex = function(t, k, v)
        local s = setters[k]
        if s ~= nil then s(v) else cls_newindex(t, k, v) end
    end
    if meta.__call == nil then meta.__call = ctor end
    setmetatable(cls, meta)
    class_types[cls] = ty
end
local function make_ns(path)
    return setmetatable({}, { __index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = path and (path .. '.' .. k) or k
        local v = find_type(full)
        if v == nil then v = make_ns(full) end
        rawset(t, k, v)
        return v
    end })
end
function H.setup(a, b, c, d, e)
    obj_index, obj_newindex, obj_gc, find_type, custom_load = a, b, c, d, e
    CS = make_ns(nil)
    typeof = function(cls) return class_types[cls] end
    table.insert(package.searchers, 2, function(name)
        local f, extra = custom_load(name)
        if f == nil then return extra end
        return f, extra
    end)
end
return H
";

        static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();

        public readonly IntPtr L;
        public readonly ObjectTranslator translator;
        public readonly int errorFuncRef;
        public readonly object luaEnvLock = new object();

        internal readonly KLua state;
        internal readonly int pgetRef;
        internal readonly int psetRef;
        readonly int tostringRef;
        readonly int markRef;
        readonly int wrapRef;
        readonly List<KeraLua.LuaFunction> keepAlive = new List<KeraLua.LuaFunction>();
        readonly ConcurrentQueue<int> unrefQueue = new ConcurrentQueue<int>();
        readonly List<CustomLoader> loaders = new List<CustomLoader>();
        readonly LuaTable global;
        bool disposed;

        static LuaEnv()
        {
            Type initer = typeof(LuaEnv).Assembly.GetType("XLua.CSObjectWrap.XLua_Gen_Initer_Register__");
            if (initer != null)
            {
                RuntimeHelpers.RunClassConstructor(initer.TypeHandle);
            }
        }

        public LuaEnv()
        {
            state = new KLua(true);
            state.Encoding = Encoding.UTF8;
            L = state.Handle;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L, translator);

            if (state.LoadBuffer(Encoding.UTF8.GetBytes(Bootstrap), "=xlua_bootstrap") != LuaStatus.OK || state.PCall(0, 1, 0) != LuaStatus.OK)
            {
                throw new LuaException(state.ToString(-1, false));
            }
            int h = state.GetTop();
            markRef = FieldRef(h, "MARK");
            wrapRef = FieldRef(h, "wrap");
            pgetRef = FieldRef(h, "pget");
            psetRef = FieldRef(h, "pset");
            tostringRef = FieldRef(h, "tostring");
            errorFuncRef = FieldRef(h, "errfunc");
            translator.OpenLib(h);

            state.GetField(h, "setup");
            PushFunction(L, translator.ObjIndex, 0);
            PushFunction(L, translator.ObjNewIndex, 0);
            PushFunction(L, translator.ObjGc, 0);
            PushFunction(L, translator.FindType, 0);
            PushFunction(L, CustomLoad, 0);
            if (state.PCall(5, 0, 0) != LuaStatus.OK)
            {
                throw new LuaException(state.ToString(-1, false));
            }
            state.SetTop(0);

            state.PushGlobalTable();
            global = new LuaTable(state.Ref(LuaRegistry.Index), this);

            foreach (var initer in initers)
            {
                initer(this, translator);
            }
        }

        int FieldRef(int table, string name)
        {
            state.GetField(table, name);
            return state.Ref(LuaRegistry.Index);
        }

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            initers.Add(initer);
        }

        public LuaTable Global
        {
            get { return global; }
        }

        public LuaTable NewTable()
        {
            state.NewTable();
            return new LuaTable(state.Ref(LuaRegistry.Index), this);
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            ReleaseQueued();
            int oldTop = state.GetTop();
            int err = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            Load(chunk, chunkName, env, oldTop);
            if (state.PCall(0, -1, err) != LuaStatus.OK)
            {
                ThrowExceptionFromError(oldTop);
            }
            int top = state.GetTop();
            object[] results = new object[top - err];
            for (int i = err + 1; i <= top; i++)
            {
                results[i - err - 1] = translator.GetObject(L, i, typeof(object));
            }
            state.SetTop(oldTop);
            return results;
        }

        public T LoadString<T>(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            ReleaseQueued();
            int oldTop = state.GetTop();
            Load(chunk, chunkName, env, oldTop);
            T result = (T)translator.GetObject(L, -1, typeof(T));
            state.SetTop(oldTop);
            return result;
        }

        void Load(byte[] chunk, string chunkName, LuaTable env, int oldTop)
        {
            if (state.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
            {
                ThrowExceptionFromError(oldTop);
            }
            if (env != null)
            {
                state.RawGetInteger(LuaRegistry.Index, env.luaReference);
                if (state.SetUpValue(-2, 1) == null)
                {
                    state.Pop(1);
                }
            }
        }

        public void AddLoader(CustomLoader loader)
        {
            loaders.Add(loader);
        }

        // package.searchers entry: a chunk from the first loader that returns bytes, else a message.
        int CustomLoad(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            string name = s.ToString(1, false);
            foreach (CustomLoader loader in loaders)
            {
                string path = name;
                byte[] bytes = loader(ref path);
                if (bytes == null)
                {
                    continue;
                }
                if (s.LoadBuffer(bytes, "@" + path) != LuaStatus.OK)
                {
                    return LuaDLL.Lua.luaL_error(L, string.Format("error loading module '{0}' from custom loader:\n\t{1}", name, s.ToString(-1, false)));
                }
                s.PushString(path);
                return 2;
            }
            s.PushString("\n\tno file from the custom loaders for '" + name + "'");
            return 1;
        }

        public void Tick()
        {
            ReleaseQueued();
        }

        internal void QueueUnref(int reference)
        {
            unrefQueue.Enqueue(reference);
        }

        internal void ReleaseQueued()
        {
            while (!disposed && unrefQueue.TryDequeue(out int reference))
            {
                state.Unref(LuaRegistry.Index, reference);
            }
        }

        internal void Unref(int reference)
        {
            if (!disposed)
            {
                state.Unref(LuaRegistry.Index, reference);
            }
        }

        // Message = tostring of the error object on top; the stack goes back to oldTop.
        public void ThrowExceptionFromError(int oldTop)
        {
            // This always throws a LuaException carrying the error's text, and a nil error gives
            // the text nil; xLua instead rethrows an error object that is a .NET Exception as that
            // exception.
            string message;
            LuaType t = state.Type(-1);
            if (t == LuaType.String || t == LuaType.Number)
            {
                message = state.ToString(-1, false);
            }
            else
            {
                state.RawGetInteger(LuaRegistry.Index, tostringRef);
                state.PushCopy(-2);
                state.PCall(1, 1, 0);
                message = state.ToString(-1, false) ?? t.ToString();
            }
            state.SetTop(oldTop);
            throw new LuaException(message);
        }

        // Pushes a managed function for Lua: a trampoline closure (with n upvalues from the stack)
        // inside a Lua wrapper that raises the errors the trampoline reports.
        internal void PushFunction(IntPtr L, lua_CSFunction fn, int n)
        {
            KLua s = KLua.FromIntPtr(L);
            KeraLua.LuaFunction native = (IntPtr l) => Trampoline(l, fn);
            keepAlive.Add(native);
            s.PushCClosure(native, n);
            s.RawGetInteger(LuaRegistry.Index, wrapRef);
            s.Insert(-2);
            s.PCall(1, 1, 0);
        }

        int Trampoline(IntPtr L, lua_CSFunction fn)
        {
            string message;
            KLua s;
            try
            {
                int n = fn(L);
                if (n >= 0)
                {
                    return n;
                }
                s = KLua.FromIntPtr(L);
                s.CheckStack(2);
                if (n == LuaDLL.Lua.ErrorSentinel)
                {
                    s.RawGetInteger(LuaRegistry.Index, markRef);
                    s.Insert(-2);
                    return 2;
                }
                message = "C function returned " + n;
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                message = "c# exception:" + e;
                s = KLua.FromIntPtr(L);
                s.CheckStack(2);
            }
            s.RawGetInteger(LuaRegistry.Index, markRef);
            s.PushString(message);
            return 2;
        }

        /// <summary>
        /// This closes the state even while delegates built from Lua functions are still alive;
        /// xLua instead throws an InvalidOperationException when C# callbacks have not been
        /// released.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            state.Close();
            disposed = true;
            ObjectTranslatorPool.Instance.Remove(L);
        }
    }
}
