/*
 * Binds DestructiblePiece to Lua with a constructor callback, five instance methods and
 * getter/setter pairs for six fields. Each callback finds the ObjectTranslator for the Lua state,
 * takes the target object from stack slot 1 (the self of a colon call), reads the remaining slots,
 * calls the C# member and returns how many values it left on the stack. Overloaded methods choose
 * a C# call by argument count and Lua type, and fill omitted trailing parameters with fixed
 * values. A C# exception is turned into a Lua error instead of escaping the callback. __Register
 * must run before Lua can resolve any of these names.
 */
using System;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class DestructiblePieceWrap
    {
        /// <summary>
        /// Runs when Lua calls the class table. A stack with exactly one value, meaning no
        /// constructor arguments, creates and pushes a new DestructiblePiece; anything else reaches
        /// the argument error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]

        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    DestructiblePiece s_gen_to_be_invoked = new DestructiblePiece();
                    translator.Push(L, s_gen_to_be_invoked);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Converting the exception into a Lua error keeps it from propagating out of a
                // callback that native Lua code invoked.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return LuaAPI.luaL_error(L, "invalid arguments to DestructiblePiece constructor!");
        }


        /// <summary>
        /// Chooses an Init overload by stack size, and that size includes self. piece:Init(true, 7)
        /// gives a stack of 3 and calls Init(true, 7), while piece:Init(true) gives 2 and calls
        /// Init(true, 65535). Any other shape, such as a number in slot 2, ends in the argument
        /// error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Init(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                int _gen_param_count = LuaAPI.lua_gettop(L);

                // Only a boolean in slot 2 and a number in slot 3 pass. lua_type does not coerce,
                // so a numeric string in slot 3 is rejected.
                if (_gen_param_count == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    bool passHostClientVisuals = LuaAPI.lua_toboolean(L, 2);
                    // The integer is narrowed to ushort with no range check, so in the default
                    // unchecked context it wraps modulo 65536: 70000 becomes 4464, and -1 becomes
                    // 65535.
                    ushort clientHitId = (ushort)LuaAPI.xlua_tointeger(L, 3);

                    _gen_to_be_invoked.Init(passHostClientVisuals, clientHitId);

                    return 0;
                }
                if (_gen_param_count == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool passHostClientVisuals = LuaAPI.lua_toboolean(L, 2);

                    // 65535 is supplied for the omitted clientHitId. A Lua caller gets the same
                    // value by passing -1 through the three-argument branch.
                    _gen_to_be_invoked.Init(passHostClientVisuals, 65535);

                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return LuaAPI.luaL_error(L, "invalid arguments to DestructiblePiece.Init!");
        }

        /// <summary>
        /// Two overloads are chosen by stack size. Four values (self, Vector3, number, boolean)
        /// pass all three arguments through. Three values pass the vector and the number with the
        /// flag set to false. Slot 2 must satisfy translator.Assignable for Vector3, so
        /// piece:Collide(v, 5) calls Collide(v, 5, false).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Collide(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                int _gen_param_count = LuaAPI.lua_gettop(L);

                // The four-value test runs first, but the two tests can never both match because
                // they require different stack sizes.
                if (_gen_param_count == 4 && translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                {
                    UnityEngine.Vector3 force;translator.Get(L, 2, out force);
                    // The Lua number is a double narrowed to float, so precision beyond single
                    // precision is lost; for example, 0.1 is stored as roughly 0.100000001.
                    float forceImpulse = (float)LuaAPI.lua_tonumber(L, 3);
                    bool ignore = LuaAPI.lua_toboolean(L, 4);

                    _gen_to_be_invoked.Collide(force, forceImpulse, ignore);

                    return 0;
                }
                if (_gen_param_count == 3 && translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    UnityEngine.Vector3 hitPoint;translator.Get(L, 2, out hitPoint);
                    float forceImpulse = (float)LuaAPI.lua_tonumber(L, 3);

                    _gen_to_be_invoked.Collide(hitPoint, forceImpulse, false);

                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return LuaAPI.luaL_error(L, "invalid arguments to DestructiblePiece.Collide!");
        }

        /// <summary>
        /// Nothing is read beyond self, so extra values passed from Lua are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_NetworkForceSimpleDestruction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);

                _gen_to_be_invoked.NetworkForceSimpleDestruction();

                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Follows the same shape as the simple-destruction callback: self only, extra Lua
        /// arguments ignored, and nothing returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_NetworkForceEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);

                _gen_to_be_invoked.NetworkForceEvent();

                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Unlike Init and Collide, this callback checks neither count nor type. Slot 2 is read as
        /// a Vector3 and slot 3 through lua_tonumber, which yields 0 for a missing or non-numeric
        /// value, so piece:NetworkForceDestruction(v) runs with an impulse of 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_NetworkForceDestruction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);



                UnityEngine.Vector3 force;translator.Get(L, 2, out force);
                float forceImpulse = (float)LuaAPI.lua_tonumber(L, 3);
                _gen_to_be_invoked.NetworkForceDestruction(force, forceImpulse);



                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }



        /// <summary>
        /// All field getters share one pattern: read self from slot 1, push the field, and return 1
        /// after the try so exactly one value reaches Lua. A thrown exception returns through the
        /// catch instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_forceThreshold(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                // forceThreshold is pushed as a Lua number, which widens the float to a double.
                LuaAPI.lua_pushnumber(L, _gen_to_be_invoked.forceThreshold);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_damager(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                // Fields of C# object type go through translator.Push, unlike the number and
                // boolean fields, which use the raw push calls.
                translator.Push(L, _gen_to_be_invoked.damager);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_simpleDestruction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, _gen_to_be_invoked.simpleDestruction);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_eventDestruction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, _gen_to_be_invoked.eventDestruction);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_destructionEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                translator.Push(L, _gen_to_be_invoked.destructionEvent);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_iceDestructionAudio(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                translator.Push(L, _gen_to_be_invoked.iceDestructionAudio);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        /// <summary>
        /// Setters take the new value from slot 2 because slot 1 holds the object being assigned,
        /// and they return nothing to Lua. The value here is narrowed from the Lua double to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_forceThreshold(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                _gen_to_be_invoked.forceThreshold = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_damager(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                // If GetObject returns an object of an unrelated type, the cast to Controller
                // throws InvalidCastException, which the catch reports as a Lua error.
                _gen_to_be_invoked.damager = (Controller)translator.GetObject(L, 2, typeof(Controller));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_simpleDestruction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so
                // assigning 0 from Lua sets the field to true.
                _gen_to_be_invoked.simpleDestruction = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_eventDestruction(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                // The same truthiness rule as simpleDestruction applies, so piece.eventDestruction
                // = 0 stores true.
                _gen_to_be_invoked.eventDestruction = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_destructionEvent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                // The UnityEvent is whatever GetObject returns, cast the same way as damager.
                _gen_to_be_invoked.destructionEvent = (UnityEngine.Events.UnityEvent)translator.GetObject(L, 2, typeof(UnityEngine.Events.UnityEvent));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_iceDestructionAudio(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DestructiblePiece _gen_to_be_invoked = (DestructiblePiece)translator.FastGetCSObj(L, 1);
                _gen_to_be_invoked.iceDestructionAudio = (IceDestructionAudio)translator.GetObject(L, 2, typeof(IceDestructionAudio));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }

            return 0;
        }


        /// <summary>
        /// The 5, 6 and 6 passed to BeginObjectRegister match the five methods, six getters and six
        /// setters registered below. Keep them in step when adding members.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(DestructiblePiece);
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 6, 6, -1);

            // Instance methods go into METHOD_IDX, so Lua reaches them with colon syntax, which
            // supplies self in slot 1.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Collide", _m_Collide);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "NetworkForceSimpleDestruction", _m_NetworkForceSimpleDestruction);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "NetworkForceEvent", _m_NetworkForceEvent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "NetworkForceDestruction", _m_NetworkForceDestruction);


            // Getter and setter names must match the Lua field names that scripts use. Each field
            // here has both a getter and a setter.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "forceThreshold", _g_get_forceThreshold);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "damager", _g_get_damager);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "simpleDestruction", _g_get_simpleDestruction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "eventDestruction", _g_get_eventDestruction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "destructionEvent", _g_get_destructionEvent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "iceDestructionAudio", _g_get_iceDestructionAudio);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "forceThreshold", _s_set_forceThreshold);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "damager", _s_set_damager);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "simpleDestruction", _s_set_simpleDestruction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "eventDestruction", _s_set_eventDestruction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "destructionEvent", _s_set_destructionEvent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "iceDestructionAudio", _s_set_iceDestructionAudio);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // The class side registers only the constructor callback, with no static functions,
            // getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
