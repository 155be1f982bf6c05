/*
 * Implements ISceneManager by calling a same-named function in a Lua table held by reference, so
 * scene logic written in Lua can be called from C#. Each method starts with PrepareCall, which
 * pushes an error handler, the function and the table as the function's first argument. Invoke
 * then runs the call under lua_pcall, and the stack is reset to its level from before the handler
 * was pushed. A failure at any step becomes an exception through ThrowExceptionFromError.
 */
using System;
using MiroLin;

namespace XLua.CSObjectWrap
{
    public class MiroLinISceneManagerBridge : LuaBase, MiroLin.ISceneManager
    {
        public MiroLinISceneManagerBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>
        /// Factory with the constructor's signature that returns the bridge as a LuaBase for a
        /// given Lua table reference.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new MiroLinISceneManagerBridge(reference, luaenv);
        }

        // Leaves the script function and its table (self) on the stack and returns the error handler index.
        private int PrepareCall(IntPtr L, string functionName)
        {
            int errorFunc = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushasciistring(L, functionName);
            // A non-zero status from the protected lookup leaves an error on the stack, which is
            // raised as an exception; errorFunc - 1 is the stack level from before the handler was
            // pushed.
            if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
            {
                luaEnv.ThrowExceptionFromError(errorFunc - 1);
            }
            // A missing field, or one that is not a function, is reported by pushing a message and
            // raising it the same way as a Lua error.
            if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
                LuaDLL.Lua.xlua_pushasciistring(L, "no such function " + functionName);
                luaEnv.ThrowExceptionFromError(errorFunc - 1);
            }
            // Traced from an empty stack: handler at 1, table at 2, function at 3; copying the
            // table to 4 and then removing index 2 leaves the function at 2 and self at 3, so the
            // table is passed as self.
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.lua_remove(L, -3);
            return errorFunc;
        }

        private void Invoke(IntPtr L, int errorFunc, int argCount, int resultCount)
        {
            // argCount includes self, so a method with no C# parameters passes 1 and
            // ChangeFightScene passes 5.
            if (LuaDLL.Lua.lua_pcall(L, argCount, resultCount, errorFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errorFunc - 1);
            }
        }

        private void CallVoid(string functionName)
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, functionName);
            Invoke(L, errorFunc, 1, 0);
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
        }

        private T CallForObject<T>(string functionName)
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, functionName);
            Invoke(L, errorFunc, 1, 1);
            // lua_pcall replaces the function and its arguments with the results, so the single
            // result sits directly above the handler at errorFunc + 1.
            T result = (T)luaEnv.translator.GetObject(L, errorFunc + 1, typeof(T));
            // Resetting the top to errorFunc - 1 drops both the result and the handler, which is
            // why the result has to be converted before this line.
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
            return result;
        }

        public void CreateMainPlayer()
        {
            CallVoid("CreateMainPlayer");
        }

        public void ComeInReadyScene()
        {
            CallVoid("ComeInReadyScene");
        }

        public void OnResetGame()
        {
            CallVoid("OnResetGame");
        }

        public void ChangeSceneFromDoor(string doorname)
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, "ChangeSceneFromDoor");
            LuaDLL.Lua.lua_pushstring(L, doorname);
            Invoke(L, errorFunc, 2, 0);
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
        }

        public void ChangePlayerColor()
        {
            CallVoid("ChangePlayerColor");
        }

        public bool CanHurt()
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, "CanHurt");
            Invoke(L, errorFunc, 1, 1);
            // Reads the result with lua_toboolean rather than the translator, so Lua truthiness
            // applies: nil and false give false, and any other value gives true.
            bool result = LuaDLL.Lua.lua_toboolean(L, errorFunc + 1);
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
            return result;
        }

        public void OpenRankScene()
        {
            CallVoid("OpenRankScene");
        }

        public void ChangeFightScene(MapWrapper mapIndex, bool MovePlayers, bool bend, int hasFightNum)
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, "ChangeFightScene");
            // The map wrapper goes through the translator, while the booleans and the integer are
            // pushed as plain Lua values.
            luaEnv.translator.Push(L, mapIndex);
            LuaDLL.Lua.lua_pushboolean(L, MovePlayers);
            LuaDLL.Lua.lua_pushboolean(L, bend);
            LuaDLL.Lua.xlua_pushinteger(L, hasFightNum);
            Invoke(L, errorFunc, 5, 0);
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
        }

        public int[] GetLevelsWithWorld(int world)
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, "GetLevelsWithWorld");
            LuaDLL.Lua.xlua_pushinteger(L, world);
            Invoke(L, errorFunc, 2, 1);
            // The translator converts the returned Lua value at the result slot to int[].
            int[] result = (int[])luaEnv.translator.GetObject(L, errorFunc + 1, typeof(int[]));
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
            return result;
        }

        public Controller[] GetAllPlayer()
        {
            return CallForObject<Controller[]>("GetAllPlayer");
        }

        public Controller[] GetAllPlayerList()
        {
            return CallForObject<Controller[]>("GetAllPlayerList");
        }

        public Controller[] GetRankPlayer()
        {
            return CallForObject<Controller[]>("GetRankPlayer");
        }

        public void DestroyAllStandaloneChar()
        {
            CallVoid("DestroyAllStandaloneChar");
        }

        public string[] GetRandomLevel()
        {
            return CallForObject<string[]>("GetRandomLevel");
        }

        public void QuestionCallBack(bool state)
        {
            IntPtr L = luaEnv.L;
            int errorFunc = PrepareCall(L, "QuestionCallBack");
            LuaDLL.Lua.lua_pushboolean(L, state);
            Invoke(L, errorFunc, 2, 0);
            LuaDLL.Lua.lua_settop(L, errorFunc - 1);
        }
    }
}
