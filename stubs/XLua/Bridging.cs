// Stand-in for the XLua library: Lua functions as .NET delegates, Lua tables as .NET interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        // Stack: ..., error handler at err, function, then `extra` arguments already pushed.
        internal object CallAt(int err, int oldTop, int extra, object[] args, Type returnType)
        {
            KLua s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                Push(L, args[i]);
            }
            bool isVoid = returnType == typeof(void);
            if (s.PCall(extra + n, isVoid ? 0 : 1, err) != LuaStatus.OK)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            object result = isVoid ? null : ConvertArg(L, err + 1, returnType);
            s.SetTop(oldTop);
            return result;
        }
    }

    // Builds delegates of any type whose body calls a LuaFunction.
    static class LuaDelegates
    {
        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> factories = new Dictionary<Type, Func<LuaFunction, Delegate>>();
        static readonly MethodInfo invoke = typeof(LuaFunction).GetMethod("Invoke", BindingFlags.Instance | BindingFlags.NonPublic);

        public static Delegate Create(Type type, LuaFunction fn)
        {
            Func<LuaFunction, Delegate> factory;
            lock (factories)
            {
                if (!factories.TryGetValue(type, out factory))
                {
                    factory = MakeFactory(type);
                    factories[type] = factory;
                }
            }
            return factory(fn);
        }

        static Func<LuaFunction, Delegate> MakeFactory(Type type)
        {
            MethodInfo signature = type.GetMethod("Invoke");
            ParameterExpression fn = Expression.Parameter(typeof(LuaFunction), "fn");
            // Out and ref parameters go in by value and nothing is written back to them here,
            // unlike XLua's delegate bridges, which assign them from the Lua function's extra
            // results.
            ParameterExpression[] ps = signature.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(fn, invoke,
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(signature.ReturnType, typeof(Type)));
            Expression body = signature.ReturnType == typeof(void) ? call : Expression.Convert(call, signature.ReturnType);
            LambdaExpression inner = Expression.Lambda(type, body, ps);
            return Expression.Lambda<Func<LuaFunction, Delegate>>(inner, fn).Compile();
        }
    }

    // An interface with no generated bridge: methods call table:Method(...), properties read and write fields.
    internal class LuaInterfaceProxy : DispatchProxy
    {
        internal LuaTable table;

        internal static object Create(Type type, LuaTable table)
        {
            object proxy = DispatchProxy.Create(type, typeof(LuaInterfaceProxy));
            ((LuaInterfaceProxy)proxy).table = table;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            string name = method.Name;
            if (method.IsSpecialName && name.StartsWith("get_") && args.Length == 0)
            {
                return table.GetField(name.Substring(4), method.ReturnType);
            }
            if (method.IsSpecialName && name.StartsWith("set_") && args.Length == 1)
            {
                table.Set(name.Substring(4), args[0]);
                return null;
            }
            return table.CallMethod(name, args, method.ReturnType);
        }
    }
}
