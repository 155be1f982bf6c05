/*
 * Exposes fields of a Lua table as the IUIPathData properties. Every get or set reads or writes
 * the table directly, with no copy kept on the C# side. A getter pushes the table and the field's
 * value with PushField, reads the top and pops both. A setter pushes the table and key with
 * BeginSetField, pushes the value, and then EndSetField stores it and removes the table.
 */
using System;

namespace XLua.CSObjectWrap
{
    public class MiroLinIUIPathDataBridge : LuaBase, MiroLin.IUIPathData
    {
        public MiroLinIUIPathDataBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new MiroLinIUIPathDataBridge(reference, luaenv);
        }

        // Pushes the table and the field's value; returns the stack top from before.
        private int PushField(IntPtr L, string key)
        {
            int oldTop = LuaDLL.Lua.lua_gettop(L);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushasciistring(L, key);
            // A failed protected lookup raises an error using the top recorded before anything was
            // pushed.
            if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            return oldTop;
        }

        // Pushes the table and the key; the caller pushes the value next.
        private int BeginSetField(IntPtr L, string key)
        {
            int oldTop = LuaDLL.Lua.lua_gettop(L);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushasciistring(L, key);
            return oldTop;
        }

        private void EndSetField(IntPtr L, int oldTop)
        {
            // With the table, key and value on the stack, the table sits at -3; the protected set
            // consumes the key and value, which leaves only the table for lua_pop.
            if (LuaDLL.Lua.xlua_psettable(L, -3) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }

        private string GetString(string key)
        {
            IntPtr L = luaEnv.L;
            PushField(L, key);
            // The value has to be read before popping; popping 2 removes the value and the table
            // together, returning the stack to the level PushField recorded.
            string result = LuaDLL.Lua.lua_tostring(L, -1);
            LuaDLL.Lua.lua_pop(L, 2);
            return result;
        }

        private void SetString(string key, string value)
        {
            IntPtr L = luaEnv.L;
            int oldTop = BeginSetField(L, key);
            LuaDLL.Lua.lua_pushstring(L, value);
            EndSetField(L, oldTop);
        }

        private int GetInt(string key)
        {
            IntPtr L = luaEnv.L;
            PushField(L, key);
            // Uses the same layout as GetString, with the field's value at -1 and the table at -2.
            int result = LuaDLL.Lua.xlua_tointeger(L, -1);
            LuaDLL.Lua.lua_pop(L, 2);
            return result;
        }

        private void SetInt(string key, int value)
        {
            IntPtr L = luaEnv.L;
            int oldTop = BeginSetField(L, key);
            LuaDLL.Lua.xlua_pushinteger(L, value);
            EndSetField(L, oldTop);
        }

        public string name
        {
            // Each access goes back to the Lua table, so a change made from Lua shows up here on
            // the next read.
            get { return GetString("name"); }
            set { SetString("name", value); }
        }

        public string path
        {
            get { return GetString("path"); }
            set { SetString("path", value); }
        }

        public int ui_type
        {
            get { return GetInt("ui_type"); }
            set { SetInt("ui_type", value); }
        }

        public int close_type
        {
            get { return GetInt("close_type"); }
            set { SetInt("close_type", value); }
        }

        public int destroy_type
        {
            get { return GetInt("destroy_type"); }
            set { SetInt("destroy_type", value); }
        }
    }
}
