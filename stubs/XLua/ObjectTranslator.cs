// Stand-in for the XLua library: the translator between Lua values and .NET objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        internal readonly LuaEnv luaEnv;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> objectSlots = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, Action<IntPtr>> wrapLoaders = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> bridgeCreators = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();
        readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly HashSet<IntPtr> metaPointers = new HashSet<IntPtr>();
        readonly Dictionary<IntPtr, Dictionary<Type, WeakReference<Delegate>>> delegateCache = new Dictionary<IntPtr, Dictionary<Type, WeakReference<Delegate>>>();
        readonly ConditionalWeakTable<Delegate, LuaFunction> delegateSources = new ConditionalWeakTable<Delegate, LuaFunction>();
        int delegateSweepAt = 256;
        int cacheRef;
        int finishObjRef;
        int finishClsRef;

        internal ObjectTranslator(LuaEnv env)
        {
            luaEnv = env;
        }

        // Takes what it needs from the bootstrap helper table at absolute index h.
        internal void OpenLib(int h)
        {
            KLua s = luaEnv.state;
            s.NewTable();
            s.NewTable();
            s.PushString("v");
            s.SetField(-2, "__mode");
            s.SetMetaTable(-2);
            cacheRef = s.Ref(LuaRegistry.Index);
            s.GetField(h, "finish_obj");
            finishObjRef = s.Ref(LuaRegistry.Index);
            s.GetField(h, "finish_cls");
            finishClsRef = s.Ref(LuaRegistry.Index);
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            wrapLoaders[type] = loader;
        }

        public void AddInterfaceBridgeCreator(Type type, Func<int, LuaEnv, LuaBase> creator)
        {
            bridgeCreators[type] = creator;
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            return GetCSObj(KLua.FromIntPtr(L), index);
        }

        // The object behind one of this translator's userdata, else null.
        internal object GetCSObj(KLua s, int index)
        {
            if (s.Type(index) != LuaType.UserData || !s.GetMetaTable(index))
            {
                return null;
            }
            IntPtr meta = s.ToPointer(-1);
            s.Pop(1);
            if (!metaPointers.Contains(meta))
            {
                return null;
            }
            return objects[Marshal.ReadInt32(s.ToUserData(index))];
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = (T)ConvertArg(L, index, typeof(T));
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Score(L, index, typeof(T)) >= 0;
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(L, o);
        }

        // The generated per-type pusher of InputTypeWrap; enums go through Push like any value.
        public void PushInputType<T>(IntPtr L, T value)
        {
            Push(L, value);
        }

        public void Push(IntPtr L, object o)
        {
            KLua s = KLua.FromIntPtr(L);
            switch (o)
            {
                case null:
                    s.PushNil();
                    return;
                case string str:
                    s.PushString(str);
                    return;
                case bool b:
                    s.PushBoolean(b);
                    return;
                case byte[] bytes:
                    s.PushBuffer(bytes);
                    return;
                case LuaBase lb:
                    s.RawGetInteger(LuaRegistry.Index, lb.luaReference);
                    return;
                case LuaInterfaceProxy proxy:
                    s.RawGetInteger(LuaRegistry.Index, proxy.table.luaReference);
                    return;
                // Enums reach Lua as plain integers here; xLua pushes them as userdata of the enum
                // type, so on the Lua side they carry the type's methods such as ToString.
                case Enum e:
                    s.PushInteger(Convert.ToInt64(e));
                    return;
                case double d:
                    s.PushNumber(d);
                    return;
                case float f:
                    s.PushNumber(f);
                    return;
                // A decimal becomes a Lua double, so digits beyond double precision are lost; xLua
                // packs decimal into its own struct userdata so that it round-trips exactly.
                case decimal m:
                    s.PushNumber((double)m);
                    return;
                case int i:
                    s.PushInteger(i);
                    return;
                case long l:
                    s.PushInteger(l);
                    return;
                case uint ui:
                    s.PushInteger(ui);
                    return;
                case ulong ul:
                    s.PushInteger((long)ul);
                    return;
                case short sh:
                    s.PushInteger(sh);
                    return;
                case ushort us:
                    s.PushInteger(us);
                    return;
                case byte by:
                    s.PushInteger(by);
                    return;
                case sbyte sb:
                    s.PushInteger(sb);
                    return;
                case char c:
                    s.PushInteger(c);
                    return;
                case Delegate del when delegateSources.TryGetValue(del, out LuaFunction source):
                    s.RawGetInteger(LuaRegistry.Index, source.luaReference);
                    return;
            }
            PushObject(L, s, o);
        }

        // Userdata holding a slot index; a reference object keeps one userdata while that lives.
        void PushObject(IntPtr L, KLua s, object o)
        {
            Type type = o.GetType();
            bool cached = !type.IsValueType;
            int slot;
            if (cached && objectSlots.TryGetValue(o, out slot))
            {
                s.RawGetInteger(LuaRegistry.Index, cacheRef);
                if (s.RawGetInteger(-1, slot) != LuaType.Nil)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            int meta = GetMetaRef(L, type);
            if (freeSlots.Count > 0)
            {
                slot = freeSlots.Pop();
                objects[slot] = o;
            }
            else
            {
                slot = objects.Count;
                objects.Add(o);
            }
            Marshal.WriteInt32(s.NewUserData(sizeof(int)), slot);
            s.RawGetInteger(LuaRegistry.Index, meta);
            s.SetMetaTable(-2);
            if (cached)
            {
                objectSlots[o] = slot;
                s.RawGetInteger(LuaRegistry.Index, cacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, slot);
                s.Pop(1);
            }
        }

        // __gc of every userdata: frees its slot.
        internal int ObjGc(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            int slot = Marshal.ReadInt32(s.ToUserData(1));
            object o = objects[slot];
            if (o != null && objectSlots.TryGetValue(o, out int current) && current == slot)
            {
                objectSlots.Remove(o);
            }
            objects[slot] = null;
            freeSlots.Push(slot);
            return 0;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            LuaType lt = s.Type(index);
            if (lt == LuaType.None || lt == LuaType.Nil)
            {
                return null;
            }
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            switch (lt)
            {
                case LuaType.Boolean:
                    return type == typeof(bool) || type == typeof(object) ? s.ToBoolean(index) : null;
                case LuaType.Number:
                    return ToNumber(s, index, type);
                case LuaType.String:
                    if (type == typeof(string) || type == typeof(object))
                    {
                        return s.ToString(index, false);
                    }
                    if (type == typeof(byte[]))
                    {
                        return s.ToBuffer(index, false);
                    }
                    if (type.IsEnum && Enum.TryParse(type, s.ToString(index, false), out object named))
                    {
                        return named;
                    }
                    return null;
                case LuaType.Table:
                    return FromTable(L, s, s.AbsIndex(index), type);
                case LuaType.Function:
                    if (type == typeof(LuaFunction) || type == typeof(LuaBase) || type == typeof(object))
                    {
                        return new LuaFunction(RefCopy(s, index), luaEnv);
                    }
                    if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate))
                    {
                        return GetDelegate(s, s.AbsIndex(index), type);
                    }
                    return null;
                case LuaType.UserData:
                    object o = GetCSObj(s, index);
                    return o != null && type.IsInstanceOfType(o) ? o : null;
                case LuaType.LightUserData:
                    return type == typeof(IntPtr) || type == typeof(object) ? s.ToUserData(index) : null;
            }
            return null;
        }

        // GetObject, with default(T) instead of null for a value type.
        internal object ConvertArg(IntPtr L, int index, Type type)
        {
            object o = GetObject(L, index, type);
            if (o == null)
            {
                if (type.IsByRef)
                {
                    type = type.GetElementType();
                }
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                {
                    o = Activator.CreateInstance(type);
                }
            }
            return o;
        }

        static object ToNumber(KLua s, int index, Type type)
        {
            bool isInt = s.IsInteger(index);
            double d = s.ToNumber(index);
            long l = isInt ? s.ToInteger(index) : (long)d;
            if (type == typeof(object))
            {
                return isInt ? (object)l : d;
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, l);
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte: return (sbyte)l;
                case TypeCode.Byte: return (byte)l;
                case TypeCode.Int16: return (short)l;
                case TypeCode.UInt16: return (ushort)l;
                case TypeCode.Int32: return (int)l;
                case TypeCode.UInt32: return (uint)l;
                case TypeCode.Int64: return l;
                case TypeCode.UInt64: return isInt ? (ulong)l : (ulong)d;
                case TypeCode.Char: return (char)l;
                case TypeCode.Single: return (float)d;
                case TypeCode.Double: return d;
                // The value goes through a double in this stub, so precision beyond a double is
                // lost, unlike xLua's dedicated decimal handling.
                case TypeCode.Decimal: return (decimal)d;
                case TypeCode.String:
                    s.PushCopy(index);
                    string str = s.ToString(-1, false);
                    s.Pop(1);
                    return str;
            }
            return null;
        }

        int RefCopy(KLua s, int index)
        {
            s.PushCopy(index);
            return s.Ref(LuaRegistry.Index);
        }

        object FromTable(IntPtr L, KLua s, int index, Type type)
        {
            if (type == typeof(LuaTable) || type == typeof(LuaBase) || type == typeof(object))
            {
                return new LuaTable(RefCopy(s, index), luaEnv);
            }
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                int n = (int)s.RawLen(index);
                Array array = Array.CreateInstance(element, n);
                for (int i = 1; i <= n; i++)
                {
                    s.RawGetInteger(index, i);
                    array.SetValue(ConvertArg(L, -1, element), i - 1);
                    s.Pop(1);
                }
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type);
                int n = (int)s.RawLen(index);
                for (int i = 1; i <= n; i++)
                {
                    s.RawGetInteger(index, i);
                    list.Add(ConvertArg(L, -1, element));
                    s.Pop(1);
                }
                return list;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                Type[] kv = type.GetGenericArguments();
                IDictionary dict = (IDictionary)Activator.CreateInstance(type);
                s.PushNil();
                while (s.Next(index))
                {
                    s.PushCopy(-2);
                    object key = GetObject(L, -1, kv[0]);
                    if (key != null)
                    {
                        dict[key] = ConvertArg(L, -2, kv[1]);
                    }
                    s.Pop(2);
                }
                return dict;
            }
            if (type.IsInterface)
            {
                if (bridgeCreators.TryGetValue(type, out var creator))
                {
                    return creator(RefCopy(s, index), luaEnv);
                }
                return LuaInterfaceProxy.Create(type, new LuaTable(RefCopy(s, index), luaEnv));
            }
            // A table requested as a plain class or struct gives null here; xLua creates an
            // instance and fills its public fields from the table entries of the same names.
            return null;
        }

        // One delegate per (Lua function, delegate type), so `-=` finds what `+=` added.
        Delegate GetDelegate(KLua s, int index, Type type)
        {
            IntPtr key = s.ToPointer(index);
            if (!delegateCache.TryGetValue(key, out var byType))
            {
                if (delegateCache.Count >= delegateSweepAt)
                {
                    SweepDelegates();
                }
                byType = new Dictionary<Type, WeakReference<Delegate>>();
                delegateCache[key] = byType;
            }
            if (byType.TryGetValue(type, out var weak) && weak.TryGetTarget(out Delegate existing))
            {
                return existing;
            }
            LuaFunction fn = new LuaFunction(RefCopy(s, index), luaEnv);
            Delegate d = LuaDelegates.Create(type, fn);
            byType[type] = new WeakReference<Delegate>(d);
            delegateSources.AddOrUpdate(d, fn);
            return d;
        }

        void SweepDelegates()
        {
            var dead = new List<IntPtr>();
            foreach (var pair in delegateCache)
            {
                bool alive = false;
                foreach (var weak in pair.Value.Values)
                {
                    alive |= weak.TryGetTarget(out _);
                }
                if (!alive)
                {
                    dead.Add(pair.Key);
                }
            }
            foreach (IntPtr key in dead)
            {
                delegateCache.Remove(key);
            }
            delegateSweepAt = Math.Max(256, delegateCache.Count * 2);
        }

        // How well the value at index fits type: -1 not at all, higher is better.
        internal int Score(IntPtr L, int index, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            LuaType lt = s.Type(index);
            if (lt == LuaType.None || lt == LuaType.Nil)
            {
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null ? 1 : -1;
            }
            if (type == typeof(object))
            {
                return 1;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            switch (lt)
            {
                case LuaType.Boolean:
                    return type == typeof(bool) ? 3 : -1;
                case LuaType.Number:
                    return NumberScore(s, index, type);
                case LuaType.String:
                    if (type == typeof(string))
                    {
                        return 3;
                    }
                    if (type == typeof(byte[]))
                    {
                        return 2;
                    }
                    return type.IsEnum && Enum.TryParse(type, s.ToString(index, false), out _) ? 1 : -1;
                case LuaType.Table:
                    if (type == typeof(LuaTable))
                    {
                        return 3;
                    }
                    return type == typeof(LuaBase) || type.IsInterface || type.IsArray
                        || (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(Dictionary<,>))) ? 1 : -1;
                case LuaType.Function:
                    if (type == typeof(LuaFunction))
                    {
                        return 3;
                    }
                    return type == typeof(LuaBase) || (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate)) ? 2 : -1;
                case LuaType.UserData:
                    object o = GetCSObj(s, index);
                    if (o == null)
                    {
                        return -1;
                    }
                    return o.GetType() == type ? 3 : type.IsInstanceOfType(o) ? 2 : -1;
                case LuaType.LightUserData:
                    return type == typeof(IntPtr) ? 2 : -1;
            }
            return -1;
        }

        static int NumberScore(KLua s, int index, Type type)
        {
            TypeCode code = Type.GetTypeCode(type);
            bool isInt = s.IsInteger(index);
            if (code == TypeCode.Double)
            {
                return isInt ? 2 : 3;
            }
            if (code == TypeCode.Single || code == TypeCode.Decimal)
            {
                return isInt ? 1 : 2;
            }
            if (code < TypeCode.Char || code > TypeCode.UInt64)
            {
                return -1;
            }
            long l;
            if (isInt)
            {
                l = s.ToInteger(index);
            }
            else
            {
                double d = s.ToNumber(index);
                if (d != Math.Floor(d) || d < long.MinValue || d > long.MaxValue)
                {
                    return -1;
                }
                l = (long)d;
            }
            bool fits;
            switch (code)
            {
                case TypeCode.Char: fits = l >= char.MinValue && l <= char.MaxValue; break;
                case TypeCode.SByte: fits = l >= sbyte.MinValue && l <= sbyte.MaxValue; break;
                case TypeCode.Byte: fits = l >= byte.MinValue && l <= byte.MaxValue; break;
                case TypeCode.Int16: fits = l >= short.MinValue && l <= short.MaxValue; break;
                case TypeCode.UInt16: fits = l >= ushort.MinValue && l <= ushort.MaxValue; break;
                case TypeCode.Int32: fits = l >= int.MinValue && l <= int.MaxValue; break;
                case TypeCode.UInt32: fits = l >= uint.MinValue && l <= uint.MaxValue; break;
                case TypeCode.UInt64: fits = l >= 0; break;
                default: fits = true; break;
            }
            if (!fits)
            {
                return -1;
            }
            return isInt && !type.IsEnum && (code == TypeCode.Int32 || code == TypeCode.Int64) ? 3 : 1;
        }
    }

    public class ObjectTranslatorPool
    {
        static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();
        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public static ObjectTranslatorPool Instance
        {
            get { return instance; }
        }

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            translators.Remove(L);
        }

        // Any thread of a state maps to the translator of its main state.
        public ObjectTranslator Find(IntPtr L)
        {
            if (translators.TryGetValue(L, out ObjectTranslator translator))
            {
                return translator;
            }
            KLua s = KLua.FromIntPtr(L);
            if (s != null && translators.TryGetValue(s.MainThread.Handle, out translator))
            {
                return translator;
            }
            return null;
        }
    }
}
