using System;
using System.Collections.Generic;
using System.Reflection;


namespace XLua.CSObjectWrap
{
    public class XLua_Gen_Initer_Register__
    {
        
        /// <summary>
        /// Static constructors run once per AppDomain, the first time the class is touched. All
        /// registration below therefore happens exactly once, however many script environments are
        /// created later. Nothing here runs until some code references this type, which is what the
        /// public constructor at the bottom allows.
        /// </summary>
        static XLua_Gen_Initer_Register__() {
            // Registers one callback with LuaEnv. Each environment created after this point
            // invokes it with its own translator, so every environment gets the same wrapper and
            // bridge tables. An environment created before this static constructor has run does
            // not receive them. It then falls back to whatever the runtime does for unregistered
            // types, usually reflection, which is slower and can fail where members were stripped
            // from the build.
            XLua.LuaEnv.AddIniter(new System.Action<XLua.LuaEnv, XLua.ObjectTranslator>((LuaEnv luaenv, ObjectTranslator translator) => {
                // DelayWrapLoader records the wrapper without running it. Each __Register is
                // invoked only when a script first reaches that type, so startup cost stays flat
                // as this list grows. Each entry pairs a type with the wrapper generated for that
                // same type. Pointing a type at another type's wrapper would push the wrong member
                // table onto the Lua stack, and calls would then fail or misbehave at run time
                // rather than at compile time.
                // The casts to Action<IntPtr> convert each method group to the exact delegate type
                // DelayWrapLoader expects. If a generated wrapper's __Register signature changes,
                // the line stops compiling. The list must be regenerated together with the wrapper
                // classes, never edited by hand on one side only.
                // Wrappers are keyed by exact System.Type. Listing a base class does not give its
                // subclasses a generated wrapper, and listing a subclass does not cover its base.
                translator.DelayWrapLoader(typeof(MultiplayerManager), (System.Action<System.IntPtr>)MultiplayerManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(InControl.InControlInputModule), (System.Action<System.IntPtr>)InControlInControlInputModuleWrap.__Register);
                translator.DelayWrapLoader(typeof(NetworkPlayer), (System.Action<System.IntPtr>)NetworkPlayerWrap.__Register);
                translator.DelayWrapLoader(typeof(InputType), (System.Action<System.IntPtr>)InputTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(ShrinkOverTime), (System.Action<System.IntPtr>)ShrinkOverTimeWrap.__Register);
                // Position in the list has no effect on lookup. Registration only fills a table,
                // and each wrapper loads on first use regardless of order. Entries can therefore
                // be appended anywhere.
                translator.DelayWrapLoader(typeof(SetMovementAbility), (System.Action<System.IntPtr>)SetMovementAbilityWrap.__Register);
                translator.DelayWrapLoader(typeof(DestructiblePiece), (System.Action<System.IntPtr>)DestructiblePieceWrap.__Register);
                translator.DelayWrapLoader(typeof(BrivoRix.Unity3d.ConstProp), (System.Action<System.IntPtr>)BrivoRixUnity3dConstPropWrap.__Register);
                translator.DelayWrapLoader(typeof(GameFramework.BaseEventArgs), (System.Action<System.IntPtr>)GameFrameworkBaseEventArgsWrap.__Register);
                translator.DelayWrapLoader(typeof(GameEntry), (System.Action<System.IntPtr>)GameEntryWrap.__Register);
                translator.DelayWrapLoader(typeof(CSCall), (System.Action<System.IntPtr>)CSCallWrap.__Register);
                translator.DelayWrapLoader(typeof(InControl.InputManager), (System.Action<System.IntPtr>)InControlInputManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(SkinManager), (System.Action<System.IntPtr>)SkinManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(DeviceInfo), (System.Action<System.IntPtr>)DeviceInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.LevelManager), (System.Action<System.IntPtr>)LevelEditorLevelManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.ResourcesManager), (System.Action<System.IntPtr>)LevelEditorResourcesManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(DGTweenImpl), (System.Action<System.IntPtr>)DGTweenImplWrap.__Register);
                // AddInterfaceBridgeCreator works in the opposite direction to DelayWrapLoader.
                // When C# code asks for one of these interfaces from a Lua value, the creator
                // builds a bridge object around the Lua reference. The int argument is that
                // reference and the LuaEnv is the owning environment, so a bridge is tied to the
                // environment that created it. Without an entry, a Lua table cannot be converted
                // to the interface through a generated bridge.
                // Each bridge creator returns a LuaBase built for one interface type. The
                // Func<int, LuaEnv, LuaBase> cast fixes the signature the translator requires, so
                // a mismatch shows up at compile time.
                translator.AddInterfaceBridgeCreator(typeof(Gac2GasRpc.LuaRpc), (System.Func<int, LuaEnv, LuaBase>)Gac2GasRpcLuaRpcBridge.__Create);
                // The ILua* interfaces below are the game's callback contracts: events, ticks,
                // asset and scene loading, module update, procedures, downloads, version checks
                // and resource updating. Script code implements them, and C# holds only the
                // bridge. Adding a member to one of these interfaces requires regenerating its
                // bridge class, or the bridge no longer implements the interface and this file
                // fails to compile.
                translator.AddInterfaceBridgeCreator(typeof(ILuaEventManager), (System.Func<int, LuaEnv, LuaBase>)ILuaEventManagerBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaTickManager), (System.Func<int, LuaEnv, LuaBase>)ILuaTickManagerBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaLoadAssetCallbacks), (System.Func<int, LuaEnv, LuaBase>)ILuaLoadAssetCallbacksBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaLoadSceneCallbacks), (System.Func<int, LuaEnv, LuaBase>)ILuaLoadSceneCallbacksBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaUnLoadSceneCallbacks), (System.Func<int, LuaEnv, LuaBase>)ILuaUnLoadSceneCallbacksBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaModuleUpdate), (System.Func<int, LuaEnv, LuaBase>)ILuaModuleUpdateBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(IGMConsole), (System.Func<int, LuaEnv, LuaBase>)IGMConsoleBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaProcedureManager), (System.Func<int, LuaEnv, LuaBase>)ILuaProcedureManagerBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaDownloadManager), (System.Func<int, LuaEnv, LuaBase>)ILuaDownloadManagerBridge.__Create);
                // Every bridge registration follows the same key rule as the wrappers. The key is
                // the exact interface type, so a derived interface needs its own entry to be
                // bridged.
                translator.AddInterfaceBridgeCreator(typeof(ILuaCheckVersionProcedure), (System.Func<int, LuaEnv, LuaBase>)ILuaCheckVersionProcedureBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(ILuaResourceUpdater), (System.Func<int, LuaEnv, LuaBase>)ILuaResourceUpdaterBridge.__Create);
                // Namespaced interfaces are registered by their full type like any other. Moving
                // an interface to another namespace changes the key and requires regenerating its
                // bridge.
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.IUIPathData), (System.Func<int, LuaEnv, LuaBase>)MiroLinIUIPathDataBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.ILanguage), (System.Func<int, LuaEnv, LuaBase>)MiroLinILanguageBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.ISceneManager), (System.Func<int, LuaEnv, LuaBase>)MiroLinISceneManagerBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.IGac2GasConnMgr), (System.Func<int, LuaEnv, LuaBase>)MiroLinIGac2GasConnMgrBridge.__Create);
            }
            ));
        }
        
        /// <summary>
        /// The empty public constructor does no work itself. Creating an instance, or touching the
        /// type in any other way, forces the static constructor above to run and so installs the
        /// registration callback. Removing this constructor or the code that uses it risks
        /// environments being created without the generated tables.
        /// </summary>
        public XLua_Gen_Initer_Register__() {
        }
    }
    
}
