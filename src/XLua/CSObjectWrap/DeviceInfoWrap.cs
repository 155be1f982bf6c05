/*
 * Binds the static members of DeviceInfo to Lua as a class table: one static function,
 * CheckIfNotchScreen, getters for seven static fields, setters for two of them, and a constructor
 * callback that takes no arguments. No instance members are exposed. Because every member is
 * static, no callback reads a self value: getters push straight from DeviceInfo, setters take the
 * new value from slot 1, and each callback reports a C# exception as a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class DeviceInfoWrap
    {
        /// <summary>
        /// A stack of exactly one value, meaning no constructor arguments, creates and pushes a
        /// DeviceInfo. Any other count ends in the argument error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]

        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    DeviceInfo s_gen_to_be_invoked = new DeviceInfo();
                    translator.Push(L, s_gen_to_be_invoked);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return LuaAPI.luaL_error(L, "invalid arguments to DeviceInfo constructor!");
        }

        /// <summary>
        /// The stack is never inspected, so DeviceInfo.CheckIfNotchScreen() and a call with extra
        /// arguments behave alike, and exactly one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CheckIfNotchScreen_xlua_st_(RealStatePtr L)
        {
            try
            {


                bool gen_ret = DeviceInfo.CheckIfNotchScreen();
                LuaAPI.lua_pushboolean(L, gen_ret);

                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }





        /// <summary>
        /// Static getters need no translator lookup because they push only booleans, strings and
        /// integers through the raw API. Each returns 1 after the try.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_isNotchscreen(RealStatePtr L)
        {
            try
            {
                LuaAPI.lua_pushboolean(L, DeviceInfo.isNotchscreen);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_brand(RealStatePtr L)
        {
            try
            {
                // brand is read-only from Lua; only s_brand and s_deviceName have setters.
                LuaAPI.lua_pushstring(L, DeviceInfo.brand);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_deviceName(RealStatePtr L)
        {
            try
            {
                LuaAPI.lua_pushstring(L, DeviceInfo.deviceName);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_screenWidth(RealStatePtr L)
        {
            try
            {
                // screenWidth and screenHeight are pushed as Lua integers, so Lua sees them with
                // no fractional part.
                LuaAPI.xlua_pushinteger(L, DeviceInfo.screenWidth);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_screenHeight(RealStatePtr L)
        {
            try
            {
                LuaAPI.xlua_pushinteger(L, DeviceInfo.screenHeight);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_s_brand(RealStatePtr L)
        {
            try
            {
                LuaAPI.lua_pushstring(L, DeviceInfo.s_brand);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_s_deviceName(RealStatePtr L)
        {
            try
            {
                LuaAPI.lua_pushstring(L, DeviceInfo.s_deviceName);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        /// <summary>
        /// Static setters read the value from slot 1 because no self is passed, whereas the
        /// DestructiblePiece setters use slot 2. lua_tostring converts a number, so
        /// DeviceInfo.s_brand = 5 stores the string "5".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_s_brand(RealStatePtr L)
        {
            try
            {
                DeviceInfo.s_brand = LuaAPI.lua_tostring(L, 1);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_s_deviceName(RealStatePtr L)
        {
            try
            {
                DeviceInfo.s_deviceName = LuaAPI.lua_tostring(L, 1);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }


        /// <summary>
        /// Instance registration gets all-zero counts. The class counts 7 and 2 match the seven
        /// CLS_GETTER_IDX and two CLS_SETTER_IDX registrations below.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(DeviceInfo);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 7, 2);
            // CLS_IDX places the function on the class table, so Lua calls it with dot syntax:
            // DeviceInfo.CheckIfNotchScreen().
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckIfNotchScreen", _m_CheckIfNotchScreen_xlua_st_);

            
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "isNotchscreen", _g_get_isNotchscreen);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "brand", _g_get_brand);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "deviceName", _g_get_deviceName);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "screenWidth", _g_get_screenWidth);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "screenHeight", _g_get_screenHeight);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "s_brand", _g_get_s_brand);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "s_deviceName", _g_get_s_deviceName);
            // Setters exist only for s_brand and s_deviceName, so the other five fields have no
            // setter for a Lua assignment to reach.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "s_brand", _s_set_s_brand);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "s_deviceName", _s_set_s_deviceName);
            
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
