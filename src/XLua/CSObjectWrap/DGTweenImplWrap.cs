/*
 * Exposes DGTweenImpl to Lua with an empty instance table and a class table that holds a
 * constructor callback and one static function, SetEase. A Lua call to SetEase reads a Tweener and
 * an Ease from the stack, forwards them to DGTweenImpl.SetEase and returns nothing to Lua.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using DG.Tweening;
namespace XLua.CSObjectWrap
{
    public class DGTweenImplWrap
    {
        /// <summary>
        /// Runs when Lua calls the class table. Only a stack holding exactly one value, meaning no
        /// constructor arguments, builds and pushes a new DGTweenImpl; any other stack falls
        /// through to the argument error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    DGTweenImpl s_gen_to_be_invoked = new DGTweenImpl();
                    translator.Push(L, s_gen_to_be_invoked);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return LuaAPI.luaL_error(L, "invalid arguments to DGTweenImpl constructor!");
        }


        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetEase_xlua_st_(RealStatePtr L)
        {
            try
            {

                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The result of GetObject is cast to Tweener, so an object of another type throws
                // here and is reported through the catch as a Lua error.
                DG.Tweening.Tweener __cs_param0 = (DG.Tweening.Tweener)translator.GetObject(L, 1, typeof(DG.Tweening.Tweener));
                DG.Tweening.Ease __cs_param1;translator.Get(L, 2, out __cs_param1);

                DGTweenImpl.SetEase(__cs_param0, __cs_param1);



                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }





        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(DGTweenImpl);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // No instance members are registered. The class side gets the constructor and SetEase,
            // so Lua calls it as DGTweenImpl.SetEase(tweener, ease).
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetEase", _m_SetEase_xlua_st_);


            
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
