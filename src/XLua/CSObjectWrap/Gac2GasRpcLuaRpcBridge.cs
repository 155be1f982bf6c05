/*
 * Implements the Gac2GasRpc.LuaRpc interface in C# by forwarding each call to a function of the
 * same name stored in one Lua table. Every method runs the same sequence on the shared Lua state.
 * It pushes the error handler and the table, looks up the function by name, and places the table
 * as the first argument. It then pushes the C# arguments in order, calls with no results, and
 * resets the stack top. A failed lookup, a missing function or an error raised inside Lua becomes
 * a C# exception through the environment. The function is looked up again on every call, so
 * replacing a table entry in Lua changes the behavior of the next call.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Binds a Lua table, held through the luaReference kept by LuaBase, to the C# RPC interface.
    /// The table must hold one function per interface method, keyed by the exact C# method name,
    /// because each method looks up its own name as a string.
    /// </summary>
    public class Gac2GasRpcLuaRpcBridge : LuaBase, Gac2GasRpc.LuaRpc {
        /// <summary>
        /// Only hands the registry reference and the environment to LuaBase. No lookup happens
        /// here, so a table that lacks some functions is only detected when the matching method is
        /// called.
        /// </summary>
        public Gac2GasRpcLuaRpcBridge(int reference, LuaEnv luaenv) : base(reference, luaenv) {
        }

        /// <summary>
        /// Factory that builds a bridge for a given reference and environment and returns it typed
        /// as LuaBase. It does no validation of its own.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv) {
            return new Gac2GasRpcLuaRpcBridge(reference, luaenv);
        }

        /// <summary>
        /// Calls table.SendPlayerFightingState(table, ...) in Lua with the nine values in
        /// declaration order. The Lua function sees the table as its first parameter and conn_id as
        /// its second.
        /// </summary>
        public void SendPlayerFightingState(int conn_id, double px, double py, double rx, double ry, int yval, int movetype, int fightstate, int weapontype) {
		    // L is the raw state pointer that every native call below works on. All methods of
		    // this class share it through luaEnv.
		    IntPtr L = luaEnv.L;
		    // Pushes the environment's error handler and returns its stack index. pcall later
		    // receives that index, and err_func - 1 is the stack top as it stood before this
		    // method pushed anything.
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	// Pushes the bound table, so the stack now ends with the handler and then the table.
        	LuaDLL.Lua.lua_getref(L, luaReference);
			// The key is pushed with the ASCII push because the method name is plain ASCII text.
			LuaDLL.Lua.xlua_pushasciistring(L, "SendPlayerFightingState");
			// Looks the key up in the table at -2 and replaces the key with the value found. A
			// nonzero result means the lookup itself failed, and that failure is raised as an
			// exception.
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			// A missing key yields nil, which fails this check just like any other non-function
			// value.
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    // Pushes a message naming the method, so the exception raised next reports which
	 		    // entry was absent. The non-function value stays below the message on the stack.
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SendPlayerFightingState");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				// Copies the table, which now sits at -2 under the function, to the top. The stack
				// then reads handler, table, function, table.
				LuaDLL.Lua.lua_pushvalue(L, -2);
				// Removes the original table at -3, leaving handler, function, table. This puts
				// the table in the first-argument slot for a method-style call.
				LuaDLL.Lua.lua_remove(L, -3);
        
            // Arguments follow the table in parameter order. Integers go through xlua_pushinteger
            // and doubles through lua_pushnumber, so Lua receives the ids as integers and the
            // coordinates as numbers.
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.lua_pushnumber(L, px);
            LuaDLL.Lua.lua_pushnumber(L, py);
            LuaDLL.Lua.lua_pushnumber(L, rx);
            LuaDLL.Lua.lua_pushnumber(L, ry);
            LuaDLL.Lua.xlua_pushinteger(L, yval);
            LuaDLL.Lua.xlua_pushinteger(L, movetype);
            LuaDLL.Lua.xlua_pushinteger(L, fightstate);
            LuaDLL.Lua.xlua_pushinteger(L, weapontype);
            
            // The argument count is the nine parameters plus the table, 9 + 1 = 10. Zero results
            // are requested, so anything the Lua function returns is discarded. The handler index
            // lets the Lua error be processed before the stack unwinds.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, err_func);
            // Any nonzero status becomes a C# exception; the code does not tell the different
            // error kinds apart.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            // Drops everything from the handler upward, returning the stack to its height before
            // the call. Without this step, each call would leave the error handler behind on the
            // stack.
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Uses the same call sequence with six values: conn_id, a position pair, a velocity pair
        /// and weapontype.
        /// </summary>
        public void SendProjectilePackage(int conn_id, double px, double py, double vx, double vy, int weapontype) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	// The table is pushed afresh from the reference on every call, so one bridge instance
        	// can serve any number of calls.
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SendProjectilePackage");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SendProjectilePackage");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.lua_pushnumber(L, px);
            LuaDLL.Lua.lua_pushnumber(L, py);
            LuaDLL.Lua.lua_pushnumber(L, vx);
            LuaDLL.Lua.lua_pushnumber(L, vy);
            LuaDLL.Lua.xlua_pushinteger(L, weapontype);
            
            // The six parameters plus the table give 7 arguments for pcall.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Forwards three integer identifiers, a two-component force as doubles, and an integer
        /// mode to the Lua SendAddedForce.
        /// </summary>
        public void SendAddedForce(int conn_id, int global_id, int index, double forcex, double forcey, int mode) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SendAddedForce");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SendAddedForce");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, global_id);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, forcex);
            LuaDLL.Lua.lua_pushnumber(L, forcey);
            LuaDLL.Lua.xlua_pushinteger(L, mode);
            
            // The count is six parameters plus the table, 7. It must change whenever a parameter
            // is added or removed, or Lua receives shifted or missing arguments.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Matches SendAddedForce in signature and stack layout; only the looked-up name differs,
        /// so the two calls can be routed to separate Lua functions.
        /// </summary>
        public void SendAddedLavaForce(int conn_id, int global_id, int index, double forcex, double forcey, int mode) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SendAddedLavaForce");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SendAddedLavaForce");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, global_id);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, forcex);
            LuaDLL.Lua.lua_pushnumber(L, forcey);
            LuaDLL.Lua.xlua_pushinteger(L, mode);
            
            // Again 6 + 1 = 7 arguments and no results.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Adds a third force component and player_index to the SendAddedForce layout, for eight
        /// parameters.
        /// </summary>
        public void SendAddedForceAndPlayBlock(int conn_id, int global_id, int index, double forcex, double forcey, double forcez, int mode, int player_index) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SendAddedForceAndPlayBlock");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SendAddedForceAndPlayBlock");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, global_id);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, forcex);
            LuaDLL.Lua.lua_pushnumber(L, forcey);
            LuaDLL.Lua.lua_pushnumber(L, forcez);
            LuaDLL.Lua.xlua_pushinteger(L, mode);
            LuaDLL.Lua.xlua_pushinteger(L, player_index);
            
            // Eight parameters plus the table give 9.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 9, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Two-value call: conn_id followed by a second integer.
        /// </summary>
        public void WonWithRicochet(int conn_id, int attacker) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "WonWithRicochet");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function WonWithRicochet");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, attacker);
            
            // Two parameters plus the table give 3 arguments above the function.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Mixes integer, double and byte parameters. dmgtype is a byte that widens implicitly for
        /// the integer push, so Lua receives a value from 0 to 255.
        /// </summary>
        public void UnitWasDamaged(int conn_id, int from, int to, double damage, int bplayerpaticles, double dirx, double diry, byte dmgtype, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "UnitWasDamaged");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function UnitWasDamaged");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, from);
            LuaDLL.Lua.xlua_pushinteger(L, to);
            LuaDLL.Lua.lua_pushnumber(L, damage);
            LuaDLL.Lua.xlua_pushinteger(L, bplayerpaticles);
            LuaDLL.Lua.lua_pushnumber(L, dirx);
            LuaDLL.Lua.lua_pushnumber(L, diry);
            // The byte converts to the push's integer parameter without loss; for example, 200
            // arrives in Lua as 200.
            LuaDLL.Lua.xlua_pushinteger(L, dmgtype);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Nine parameters plus the table give 10.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Carries a four-component rotation and a three-component point, all pushed as numbers
        /// between the two leading integers and the trailing one.
        /// </summary>
        public void FallOut(int conn_id, int playerindex, double rotx, double roty, double rotz, double rotw, double ptx, double pty, double ptz, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "FallOut");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function FallOut");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, playerindex);
            LuaDLL.Lua.lua_pushnumber(L, rotx);
            LuaDLL.Lua.lua_pushnumber(L, roty);
            LuaDLL.Lua.lua_pushnumber(L, rotz);
            LuaDLL.Lua.lua_pushnumber(L, rotw);
            LuaDLL.Lua.lua_pushnumber(L, ptx);
            LuaDLL.Lua.lua_pushnumber(L, pty);
            LuaDLL.Lua.lua_pushnumber(L, ptz);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Ten parameters plus the table give 11.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 11, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Passes only conn_id; the Lua function still receives the table first and the connection
        /// id second.
        /// </summary>
        public void EnterReadyRoom(int conn_id) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "EnterReadyRoom");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function EnterReadyRoom");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            
            // One parameter plus the table give 2 arguments.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Uses the one-argument layout of EnterReadyRoom, routed to the Lua entry
        /// CancelEnterReadyRoom.
        /// </summary>
        public void CancelEnterReadyRoom(int conn_id) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "CancelEnterReadyRoom");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function CancelEnterReadyRoom");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Third single-argument method; it differs from the two before it only in the name looked
        /// up.
        /// </summary>
        public void SendReadyUp(int conn_id) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SendReadyUp");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SendReadyUp");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Four integers, all pushed with xlua_pushinteger.
        /// </summary>
        public void WeaponPickUp(int conn_id, int playindex, int weaponspawnid, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "WeaponPickUp");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function WeaponPickUp");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, playindex);
            LuaDLL.Lua.xlua_pushinteger(L, weaponspawnid);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Four parameters plus the table give 5.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Uses the same four-integer layout as WeaponPickUp but a separate Lua entry, so the two
        /// calls can be handled differently in Lua.
        /// </summary>
        public void ClientRequestingWeaponPickUp(int conn_id, int playindex, int weaponspawnid, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "ClientRequestingWeaponPickUp");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function ClientRequestingWeaponPickUp");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, playindex);
            LuaDLL.Lua.xlua_pushinteger(L, weaponspawnid);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // The count is 5 here too, because the parameter list matches WeaponPickUp.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Takes ten parameters: three leading integers, six doubles in pairs, and cur_battle_cnt
        /// last. bjustdrop is an int, so Lua receives a number rather than a boolean. A plain Lua
        /// truth test treats 0 as true, so the Lua side has to compare the value explicitly.
        /// </summary>
        public void RequestingWeaponThrow(int conn_id, int bjustdrop, int index, double posx, double posy, double rotx, double roty, double amix, double amiy, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "RequestingWeaponThrow");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function RequestingWeaponThrow");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, bjustdrop);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, posx);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, rotx);
            LuaDLL.Lua.lua_pushnumber(L, roty);
            LuaDLL.Lua.lua_pushnumber(L, amix);
            LuaDLL.Lua.lua_pushnumber(L, amiy);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Ten parameters plus the table give 11.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 11, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Extends the RequestingWeaponThrow layout with newWeaponIndex and syncIndex before
        /// cur_battle_cnt, for twelve parameters.
        /// </summary>
        public void ThrowWeapon(int conn_id, int bjustdrop, int index, double posx, double posy, double rotx, double roty, double amix, double amiy, int newWeaponIndex, int syncIndex, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "ThrowWeapon");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function ThrowWeapon");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, bjustdrop);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, posx);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, rotx);
            LuaDLL.Lua.lua_pushnumber(L, roty);
            LuaDLL.Lua.lua_pushnumber(L, amix);
            LuaDLL.Lua.lua_pushnumber(L, amiy);
            LuaDLL.Lua.xlua_pushinteger(L, newWeaponIndex);
            LuaDLL.Lua.xlua_pushinteger(L, syncIndex);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Twelve parameters plus the table give 13.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 13, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// One of the two methods that pass strings; mappath and mapname follow four integers.
        /// </summary>
        public void MapChange(int conn_id, int winnerindex, int maptype, int mapid, string mappath, string mapname) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "MapChange");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function MapChange");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, winnerindex);
            LuaDLL.Lua.xlua_pushinteger(L, maptype);
            LuaDLL.Lua.xlua_pushinteger(L, mapid);
            // Both strings go through lua_pushstring after the integers, keeping parameter order.
            LuaDLL.Lua.lua_pushstring(L, mappath);
            LuaDLL.Lua.lua_pushstring(L, mapname);
            
            // Six parameters plus the table give 7.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// posy and posz are floats that C# widens exactly to double for lua_pushnumber. Lua
        /// therefore sees the float's exact value; for example, 0.1f arrives as
        /// 0.100000001490116119384765625, not 0.1.
        /// </summary>
        public void WeaponSpawned(int conn_id, int weaponid, float posy, float posz, int spawnid, int syncindex, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "WeaponSpawned");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function WeaponSpawned");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, weaponid);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, posz);
            LuaDLL.Lua.xlua_pushinteger(L, spawnid);
            LuaDLL.Lua.xlua_pushinteger(L, syncindex);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Seven parameters plus the table give 8.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Takes nine parameters: two integers, four doubles, then three integers.
        /// </summary>
        public void WeaponDropped(int conn_id, int index, double posx, double posy, double rotx, double roty, int weaponid, int syncindex, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "WeaponDropped");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function WeaponDropped");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, posx);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, rotx);
            LuaDLL.Lua.lua_pushnumber(L, roty);
            LuaDLL.Lua.xlua_pushinteger(L, weaponid);
            LuaDLL.Lua.xlua_pushinteger(L, syncindex);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Nine parameters plus the table give 10.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// The four float parameters take the same widening path as in WeaponSpawned; type and
        /// multiplayer are pushed as integers.
        /// </summary>
        public void ObjectDestructionCollision(int conn_id, int type, float posx, float posy, float fx, float fy, int multiplayer, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "ObjectDestructionCollision");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function ObjectDestructionCollision");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, type);
            LuaDLL.Lua.lua_pushnumber(L, posx);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, fx);
            LuaDLL.Lua.lua_pushnumber(L, fy);
            LuaDLL.Lua.xlua_pushinteger(L, multiplayer);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Eight parameters plus the table give 9.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 9, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Sends twelve parameters in all: two integers, five floats widened to double, then five
        /// integers.
        /// </summary>
        public void ObjectSpawned(int conn_id, int objindex, float posy, float posz, float ex, float ey, float ez, int objtype, int syncindex, int weaponSpawnindex, int pieceindex, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "ObjectSpawned");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function ObjectSpawned");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, objindex);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, posz);
            LuaDLL.Lua.lua_pushnumber(L, ex);
            LuaDLL.Lua.lua_pushnumber(L, ey);
            LuaDLL.Lua.lua_pushnumber(L, ez);
            LuaDLL.Lua.xlua_pushinteger(L, objtype);
            LuaDLL.Lua.xlua_pushinteger(L, syncindex);
            LuaDLL.Lua.xlua_pushinteger(L, weaponSpawnindex);
            LuaDLL.Lua.xlua_pushinteger(L, pieceindex);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Twelve parameters plus the table give 13, the same count as ThrowWeapon.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 13, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Places two double coordinates between conn_id and three integer identifiers.
        /// </summary>
        public void GroundWeapoinInit(int conn_id, double posx, double posy, int weaponSpawnIndex, int syncIndex, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "GroundWeapoinInit");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function GroundWeapoinInit");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.lua_pushnumber(L, posx);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.xlua_pushinteger(L, weaponSpawnIndex);
            LuaDLL.Lua.xlua_pushinteger(L, syncIndex);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Six parameters plus the table give 7.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Sends four doubles after two integers. Unlike most spawn and force methods, it sends no
        /// cur_battle_cnt.
        /// </summary>
        public void ObjectUpdate(int conn_id, int index, double posy, double posz, double ry, double rz) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "ObjectUpdate");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function ObjectUpdate");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, posy);
            LuaDLL.Lua.lua_pushnumber(L, posz);
            LuaDLL.Lua.lua_pushnumber(L, ry);
            LuaDLL.Lua.lua_pushnumber(L, rz);
            
            // Six parameters plus the table give 7.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Sends three integers only.
        /// </summary>
        public void SnakeUpdate(int conn_id, int index, int target) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SnakeUpdate");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SnakeUpdate");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.xlua_pushinteger(L, target);
            
            // Three parameters plus the table give 4.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        /// <summary>
        /// Has the same shape as SendAddedForce, except that the force components are floats and a
        /// trailing cur_battle_cnt is added.
        /// </summary>
        public void SyncalbeOjbAddedForce(int conn_id, int mindex, int index, float fx, float fy, int mode, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "SyncalbeOjbAddedForce");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function SyncalbeOjbAddedForce");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, mindex);
            LuaDLL.Lua.xlua_pushinteger(L, index);
            LuaDLL.Lua.lua_pushnumber(L, fx);
            LuaDLL.Lua.lua_pushnumber(L, fy);
            LuaDLL.Lua.xlua_pushinteger(L, mode);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Seven parameters plus the table give 8.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        /// <summary>
        /// Passes data as a single Lua string, between two floats and the trailing integer.
        /// </summary>
        public void MapInfoSync(int conn_id, float px, float py, string data, int cur_battle_cnt) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "MapInfoSync");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function MapInfoSync");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.lua_pushnumber(L, px);
            LuaDLL.Lua.lua_pushnumber(L, py);
            // The string is pushed in its parameter position, so Lua receives it as the fifth
            // argument after the table.
            LuaDLL.Lua.lua_pushstring(L, data);
            LuaDLL.Lua.xlua_pushinteger(L, cur_battle_cnt);
            
            // Five parameters plus the table give 6.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Forwards three integers unchanged.
        /// </summary>
        public void ObjectHello(int conn_id, int mindex, int currentTravelIndex) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "ObjectHello");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function ObjectHello");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            LuaDLL.Lua.xlua_pushinteger(L, mindex);
            LuaDLL.Lua.xlua_pushinteger(L, currentTravelIndex);
            
            // Three parameters plus the table give 4.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
        
        /// <summary>
        /// Single-argument call like EnterReadyRoom, routed to the Lua entry OnPaySuccess.
        /// </summary>
        public void OnPaySuccess(int conn_id) {
		    IntPtr L = luaEnv.L;
		    int err_func = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
        	LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushasciistring(L, "OnPaySuccess");
			if (LuaDLL.Lua.xlua_pgettable(L, -2) != 0)
	 		    luaEnv.ThrowExceptionFromError(err_func - 1);
			if (!LuaDLL.Lua.lua_isfunction(L, -1))
            {
	 		    LuaDLL.Lua.xlua_pushasciistring(L, "no such function OnPaySuccess");
                 luaEnv.ThrowExceptionFromError(err_func - 1); 
            }
				LuaDLL.Lua.lua_pushvalue(L, -2);
				LuaDLL.Lua.lua_remove(L, -3);
        
            LuaDLL.Lua.xlua_pushinteger(L, conn_id);
            
            // Two arguments, the table and conn_id. As in every method, on success the stack
            // returns afterwards to its height before the call.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, err_func);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(err_func - 1);
            LuaDLL.Lua.lua_settop(L, err_func - 1);
            
        }
    }
}
