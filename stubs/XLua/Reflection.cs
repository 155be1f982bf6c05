// Stand-in for the XLua library: class tables and instance metatables, from generated wraps or by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        sealed class MethodGroup
        {
            public string name;
            public MethodBase[] methods;
            public bool isStatic;
            public int funcRef = -1;
        }

        readonly Dictionary<(Type, string, bool), object> members = new Dictionary<(Type, string, bool), object>();
        readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        // Runs the registered wrap of a type once, the first time Lua needs the type.
        bool RunWrapLoader(IntPtr L, Type type)
        {
            if (!wrapLoaders.Remove(type, out Action<IntPtr> loader))
            {
                return false;
            }
            loader(L);
            return true;
        }

        int GetMetaRef(IntPtr L, Type type)
        {
            if (metaRefs.TryGetValue(type, out int r) || (RunWrapLoader(L, type) && metaRefs.TryGetValue(type, out r)))
            {
                return r;
            }
            KLua s = KLua.FromIntPtr(L);
            // A type without a wrap gets four empty tables here, and each of its members is then
            // found by reflection on a miss; XLua instead fills the method, getter and setter
            // tables by reflection when it registers such a type.
            for (int i = 0; i < 4; i++)
            {
                s.NewTable();
            }
            FinishObject(L, type);
            return metaRefs[type];
        }

        int GetClassRef(IntPtr L, Type type)
        {
            if (classRefs.TryGetValue(type, out int r) || (RunWrapLoader(L, type) && classRefs.TryGetValue(type, out r)))
            {
                return r;
            }
            KLua s = KLua.FromIntPtr(L);
            for (int i = 0; i < 4; i++)
            {
                s.NewTable();
            }
            FinishClass(L, type);
            return classRefs[type];
        }

        // Stack: meta, methods, getters, setters. Pops them and keeps meta as the type's instance metatable.
        internal void FinishObject(IntPtr L, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            int top = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, finishObjRef);
            for (int i = top - 3; i <= top; i++)
            {
                s.PushCopy(i);
            }
            s.PCall(4, 0, 0);
            s.SetTop(top - 3);
            metaPointers.Add(s.ToPointer(-1));
            metaRefs[type] = s.Ref(LuaRegistry.Index);
        }

        // Stack: class table, its metatable, static getters, static setters. Pops them and keeps the class table.
        internal void FinishClass(IntPtr L, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            int top = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, finishClsRef);
            for (int i = top - 3; i <= top; i++)
            {
                s.PushCopy(i);
            }
            luaEnv.PushFunction(L, l => ClsIndex(l, type), 0);
            luaEnv.PushFunction(L, l => ClsNewIndex(l, type), 0);
            luaEnv.PushFunction(L, l => Construct(l, type), 0);
            Push(L, type);
            s.PCall(8, 0, 0);
            s.SetTop(top - 3);
            classRefs[type] = s.Ref(LuaRegistry.Index);
        }

        // CS.A.B.C: the class table of the type with that full name, or nothing (a namespace).
        internal int FindType(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            string name = s.ToString(1, false);
            if (!typesByName.TryGetValue(name, out Type type))
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(name, false);
                    if (type != null)
                    {
                        break;
                    }
                }
                typesByName[name] = type;
            }
            if (type == null)
            {
                return 0;
            }
            s.RawGetInteger(LuaRegistry.Index, GetClassRef(L, type));
            return 1;
        }

        object FindMember(Type type, string name, bool isStatic)
        {
            if (members.TryGetValue((type, name, isStatic), out object member))
            {
                return member;
            }
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            MethodBase[] methods = type.GetMember(name, MemberTypes.Method, flags | (isStatic ? BindingFlags.FlattenHierarchy : 0))
                .Cast<MethodInfo>().Where(m => !m.IsGenericMethodDefinition).ToArray<MethodBase>();
            if (methods.Length > 0)
            {
                member = new MethodGroup { name = name, methods = methods, isStatic = isStatic };
            }
            for (Type t = type; member == null && t != null; t = t.BaseType)
            {
                member = (object)t.GetProperties(flags | BindingFlags.DeclaredOnly).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0)
                    ?? (object)t.GetField(name, flags | BindingFlags.DeclaredOnly) ?? t.GetEvent(name, flags | BindingFlags.DeclaredOnly);
            }
            if (member == null && isStatic)
            {
                member = type.GetNestedType(name, BindingFlags.Public);
            }
            members[(type, name, isStatic)] = member;
            return member;
        }

        int PushMethod(IntPtr L, KLua s, MethodGroup group)
        {
            if (group.funcRef < 0)
            {
                luaEnv.PushFunction(L, l => CallMethod(l, group), 0);
                group.funcRef = s.Ref(LuaRegistry.Index);
            }
            s.RawGetInteger(LuaRegistry.Index, group.funcRef);
            s.PushBoolean(true);
            return 2;
        }

        // Instance __index fallback: (obj, key) -> value, or (method, true) to be cached.
        internal int ObjIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            object o = GetCSObj(s, 1);
            if (o == null)
            {
                return LuaDLL.Lua.luaL_error(L, "attempt to index an invalid C# object");
            }
            if (s.Type(2) == LuaType.Number)
            {
                return GetIndexed(L, o);
            }
            if (s.Type(2) != LuaType.String)
            {
                return 0;
            }
            switch (FindMember(o.GetType(), s.ToString(2, false), false))
            {
                case MethodGroup group:
                    return PushMethod(L, s, group);
                case PropertyInfo p:
                    Push(L, p.GetValue(o));
                    return 1;
                case FieldInfo f:
                    Push(L, f.GetValue(o));
                    return 1;
                case EventInfo e:
                    luaEnv.PushFunction(L, l => CallEvent(l, e, 2), 0);
                    return 1;
            }
            return 0;
        }

        // An event as XLua shows it: obj:E("+", fn) or Class.E("-", fn) adds or removes a handler.
        int CallEvent(IntPtr L, EventInfo e, int start)
        {
            KLua s = KLua.FromIntPtr(L);
            object target = start == 2 ? GetCSObj(s, 1) : null;
            string op = s.ToString(start, false);
            Delegate handler = ConvertArg(L, start + 1, e.EventHandlerType) as Delegate;
            if (handler == null || (op != "+" && op != "-"))
            {
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + e.Name);
            }
            if (op == "+")
            {
                e.AddEventHandler(target, handler);
            }
            else
            {
                e.RemoveEventHandler(target, handler);
            }
            return 0;
        }

        internal int ObjNewIndex(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            object o = GetCSObj(s, 1);
            if (o == null)
            {
                return LuaDLL.Lua.luaL_error(L, "attempt to index an invalid C# object");
            }
            if (s.Type(2) == LuaType.Number)
            {
                return SetIndexed(L, o);
            }
            string key = s.ToString(2, false);
            return SetMember(L, FindMember(o.GetType(), key ?? "", false), o, key, o.GetType());
        }

        // The one-parameter indexer of the type that takes the key at 2, else null.
        PropertyInfo FindIndexer(IntPtr L, Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.GetIndexParameters().Length == 1 && Score(L, 2, p.GetIndexParameters()[0].ParameterType) >= 0);
        }

        // A number key: an array's element (from 0), else the value through the type's indexer.
        int GetIndexed(IntPtr L, object o)
        {
            if (o is Array array)
            {
                Push(L, array.GetValue((int)ConvertArg(L, 2, typeof(int))));
                return 1;
            }
            PropertyInfo indexer = FindIndexer(L, o.GetType());
            if (indexer == null)
            {
                return 0;
            }
            Push(L, indexer.GetValue(o, new[] { ConvertArg(L, 2, indexer.GetIndexParameters()[0].ParameterType) }));
            return 1;
        }

        int SetIndexed(IntPtr L, object o)
        {
            if (o is Array array)
            {
                array.SetValue(ConvertArg(L, 3, array.GetType().GetElementType()), (int)ConvertArg(L, 2, typeof(int)));
                return 0;
            }
            PropertyInfo indexer = FindIndexer(L, o.GetType());
            if (indexer == null || !indexer.CanWrite)
            {
                return LuaDLL.Lua.luaL_error(L, "no writable indexer for " + KLua.FromIntPtr(L).ToNumber(2) + " in " + o.GetType());
            }
            indexer.SetValue(o, ConvertArg(L, 3, indexer.PropertyType), new[] { ConvertArg(L, 2, indexer.GetIndexParameters()[0].ParameterType) });
            return 0;
        }

        int SetMember(IntPtr L, object member, object target, string key, Type type)
        {
            switch (member)
            {
                case PropertyInfo p when p.CanWrite:
                    p.SetValue(target, ConvertArg(L, 3, p.PropertyType));
                    return 0;
                case FieldInfo f when !f.IsInitOnly && !f.IsLiteral:
                    f.SetValue(target, ConvertArg(L, 3, f.FieldType));
                    return 0;
            }
            return LuaDLL.Lua.luaL_error(L, "no writable field or property '" + key + "' in " + type);
        }

        // Class __index fallback: static members and nested types of the type.
        int ClsIndex(IntPtr L, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            if (s.Type(2) != LuaType.String)
            {
                return 0;
            }
            switch (FindMember(type, s.ToString(2, false), true))
            {
                case MethodGroup group:
                    return PushMethod(L, s, group);
                case PropertyInfo p:
                    Push(L, p.GetValue(null));
                    return 1;
                case FieldInfo f:
                    Push(L, f.GetValue(null));
                    return 1;
                case EventInfo e:
                    luaEnv.PushFunction(L, l => CallEvent(l, e, 1), 0);
                    return 1;
                case Type nested:
                    s.RawGetInteger(LuaRegistry.Index, GetClassRef(L, nested));
                    s.PushBoolean(true);
                    return 2;
            }
            return 0;
        }

        int ClsNewIndex(IntPtr L, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            string key = s.ToString(2, false);
            return SetMember(L, FindMember(type, key ?? "", true), null, key, type);
        }

        // __call of a class table: the class at 1, constructor arguments from 2.
        int Construct(IntPtr L, Type type)
        {
            KLua s = KLua.FromIntPtr(L);
            if (type.IsValueType && s.GetTop() == 1)
            {
                Push(L, Activator.CreateInstance(type));
                return 1;
            }
            MethodBase ctor = Resolve(L, type.GetConstructors(), 2, out object[] args);
            if (ctor == null)
            {
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + type + " constructor");
            }
            Push(L, ((ConstructorInfo)ctor).Invoke(args));
            return 1;
        }

        int CallMethod(IntPtr L, MethodGroup group)
        {
            KLua s = KLua.FromIntPtr(L);
            object target = null;
            if (!group.isStatic)
            {
                target = GetCSObj(s, 1);
                if (target == null)
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid self for " + group.name + ", call it as obj:" + group.name + "(...)");
                }
            }
            MethodBase method = Resolve(L, group.methods, group.isStatic ? 1 : 2, out object[] args);
            if (method == null)
            {
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + group.name);
            }
            object result = method.Invoke(target, args);
            int n = 0;
            if (((MethodInfo)method).ReturnType != typeof(void))
            {
                Push(L, result);
                n++;
            }
            // Then the values of the out and ref parameters, in order.
            ParameterInfo[] ps = method.GetParameters();
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef && !ps[i].IsIn)
                {
                    Push(L, args[i]);
                    n++;
                }
            }
            return n;
        }

        // Picks the overload that best fits the Lua arguments from start on, and converts them.
        MethodBase Resolve(IntPtr L, MethodBase[] candidates, int start, out object[] args)
        {
            int argc = KLua.FromIntPtr(L).GetTop() - start + 1;
            MethodBase best = null;
            int bestScore = -1;
            foreach (MethodBase m in candidates)
            {
                int score = Match(L, m.GetParameters(), start, argc);
                if (score > bestScore)
                {
                    best = m;
                    bestScore = score;
                }
            }
            args = null;
            if (best == null)
            {
                return null;
            }
            ParameterInfo[] ps = best.GetParameters();
            bool variadic = IsParams(ps);
            int fixedCount = variadic ? ps.Length - 1 : ps.Length;
            args = new object[ps.Length];
            int arg = 0;
            for (int i = 0; i < fixedCount; i++)
            {
                if (!IsOut(ps[i]) && arg < argc)
                {
                    args[i] = ConvertArg(L, start + arg++, ps[i].ParameterType);
                }
                else
                {
                    args[i] = DefaultOf(ps[i]);
                }
            }
            if (variadic)
            {
                Type element = ps[fixedCount].ParameterType.GetElementType();
                Array rest = Array.CreateInstance(element, Math.Max(0, argc - arg));
                for (int i = 0; i < rest.Length; i++)
                {
                    rest.SetValue(ConvertArg(L, start + arg + i, element), i);
                }
                args[fixedCount] = rest;
            }
            return best;
        }

        static object DefaultOf(ParameterInfo p)
        {
            Type type = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
            object value = p.HasDefaultValue ? p.DefaultValue : null;
            if (value != null && type.IsEnum)
            {
                return Enum.ToObject(type, value);
            }
            return value ?? (type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null);
        }

        // An out parameter takes no Lua argument: its value comes back as a result.
        static bool IsOut(ParameterInfo p)
        {
            return p.IsOut && p.ParameterType.IsByRef;
        }

        static bool IsParams(ParameterInfo[] ps)
        {
            return ps.Length > 0 && ps[ps.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
        }

        int Match(IntPtr L, ParameterInfo[] ps, int start, int argc)
        {
            bool variadic = IsParams(ps);
            int fixedCount = variadic ? ps.Length - 1 : ps.Length;
            int score = variadic ? 0 : 1;
            int arg = 0;
            for (int i = 0; i < fixedCount; i++)
            {
                if (IsOut(ps[i]))
                {
                    continue;
                }
                if (arg >= argc)
                {
                    if (!ps[i].IsOptional)
                    {
                        return -1;
                    }
                    continue;
                }
                int sc = Score(L, start + arg++, ps[i].ParameterType);
                if (sc < 0)
                {
                    return -1;
                }
                score += sc;
            }
            if (!variadic && argc > arg)
            {
                return -1;
            }
            if (variadic)
            {
                Type element = ps[fixedCount].ParameterType.GetElementType();
                for (int i = arg; i < argc; i++)
                {
                    int sc = Score(L, start + i, element);
                    if (sc < 0)
                    {
                        return -1;
                    }
                    score += sc;
                }
            }
            return score;
        }
    }
}
