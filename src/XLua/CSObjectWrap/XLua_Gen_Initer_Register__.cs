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
                translator.DelayWrapLoader(typeof(System.Diagnostics.Stopwatch), (System.Action<System.IntPtr>)SystemDiagnosticsStopwatchWrap.__Register);
                // The casts to Action<IntPtr> convert each method group to the exact delegate type
                // DelayWrapLoader expects. If a generated wrapper's __Register signature changes,
                // the line stops compiling. The list must be regenerated together with the wrapper
                // classes, never edited by hand on one side only.
                translator.DelayWrapLoader(typeof(System.Object), (System.Action<System.IntPtr>)SystemObjectWrap.__Register);
                // Wrappers are keyed by exact System.Type. Listing a base class does not give its
                // subclasses a generated wrapper, and listing a subclass does not cover its base.
                // That is why related types such as Object, Component, Behaviour and MonoBehaviour
                // each have their own entry.
                translator.DelayWrapLoader(typeof(UnityEngine.Object), (System.Action<System.IntPtr>)UnityEngineObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Application), (System.Action<System.IntPtr>)UnityEngineApplicationWrap.__Register);
                // Enums get wrappers too, so scripts can read their named values directly instead
                // of passing raw integers.
                translator.DelayWrapLoader(typeof(UnityEngine.RuntimePlatform), (System.Action<System.IntPtr>)UnityEngineRuntimePlatformWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Ray2D), (System.Action<System.IntPtr>)UnityEngineRay2DWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.GameObject), (System.Action<System.IntPtr>)UnityEngineGameObjectWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Component), (System.Action<System.IntPtr>)UnityEngineComponentWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Behaviour), (System.Action<System.IntPtr>)UnityEngineBehaviourWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Transform), (System.Action<System.IntPtr>)UnityEngineTransformWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Resources), (System.Action<System.IntPtr>)UnityEngineResourcesWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.TextAsset), (System.Action<System.IntPtr>)UnityEngineTextAssetWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Keyframe), (System.Action<System.IntPtr>)UnityEngineKeyframeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.AnimationCurve), (System.Action<System.IntPtr>)UnityEngineAnimationCurveWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.AnimationClip), (System.Action<System.IntPtr>)UnityEngineAnimationClipWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), (System.Action<System.IntPtr>)UnityEngineMonoBehaviourWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.ParticleSystem), (System.Action<System.IntPtr>)UnityEngineParticleSystemWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.SkinnedMeshRenderer), (System.Action<System.IntPtr>)UnityEngineSkinnedMeshRendererWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Renderer), (System.Action<System.IntPtr>)UnityEngineRendererWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.WWW), (System.Action<System.IntPtr>)UnityEngineWWWWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.WaitForSeconds), (System.Action<System.IntPtr>)UnityEngineWaitForSecondsWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.AssetBundle), (System.Action<System.IntPtr>)UnityEngineAssetBundleWrap.__Register);
                // Generic types are registered per closed instantiation. List<int> and
                // List<string> are separate entries with separate wrappers. Any other element
                // type, for example List<float>, is not covered by either line and needs its own
                // generated wrapper.
                translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.Int32>), (System.Action<System.IntPtr>)SystemCollectionsGenericList_1_SystemInt32_Wrap.__Register);
                translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.String>), (System.Action<System.IntPtr>)SystemCollectionsGenericList_1_SystemString_Wrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Debug), (System.Action<System.IntPtr>)UnityEngineDebugWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Input), (System.Action<System.IntPtr>)UnityEngineInputWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Screen), (System.Action<System.IntPtr>)UnityEngineScreenWrap.__Register);
                translator.DelayWrapLoader(typeof(System.Reflection.PropertyInfo), (System.Action<System.IntPtr>)SystemReflectionPropertyInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(System.Type), (System.Action<System.IntPtr>)SystemTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.BoxCollider), (System.Action<System.IntPtr>)UnityEngineBoxColliderWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.SphereCollider), (System.Action<System.IntPtr>)UnityEngineSphereColliderWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Collider), (System.Action<System.IntPtr>)UnityEngineColliderWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Camera), (System.Action<System.IntPtr>)UnityEngineCameraWrap.__Register);
                // Nested types, including nested enums such as this one, count as distinct types
                // and need their own entries. Registering Camera does not expose
                // Camera.MonoOrStereoscopicEye to scripts through a generated wrapper.
                translator.DelayWrapLoader(typeof(UnityEngine.Camera.MonoOrStereoscopicEye), (System.Action<System.IntPtr>)UnityEngineCameraMonoOrStereoscopicEyeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Camera.StereoscopicEye), (System.Action<System.IntPtr>)UnityEngineCameraStereoscopicEyeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.RenderMode), (System.Action<System.IntPtr>)UnityEngineRenderModeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.CameraClearFlags), (System.Action<System.IntPtr>)UnityEngineCameraClearFlagsWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Animation), (System.Action<System.IntPtr>)UnityEngineAnimationWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Bounds), (System.Action<System.IntPtr>)UnityEngineBoundsWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Color), (System.Action<System.IntPtr>)UnityEngineColorWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.LayerMask), (System.Action<System.IntPtr>)UnityEngineLayerMaskWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Mathf), (System.Action<System.IntPtr>)UnityEngineMathfWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Plane), (System.Action<System.IntPtr>)UnityEnginePlaneWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Quaternion), (System.Action<System.IntPtr>)UnityEngineQuaternionWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Ray), (System.Action<System.IntPtr>)UnityEngineRayWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.RaycastHit), (System.Action<System.IntPtr>)UnityEngineRaycastHitWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Time), (System.Action<System.IntPtr>)UnityEngineTimeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Touch), (System.Action<System.IntPtr>)UnityEngineTouchWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.TouchPhase), (System.Action<System.IntPtr>)UnityEngineTouchPhaseWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Vector2), (System.Action<System.IntPtr>)UnityEngineVector2Wrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Vector3), (System.Action<System.IntPtr>)UnityEngineVector3Wrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Vector4), (System.Action<System.IntPtr>)UnityEngineVector4Wrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Canvas), (System.Action<System.IntPtr>)UnityEngineCanvasWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Rect), (System.Action<System.IntPtr>)UnityEngineRectWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.RectTransform), (System.Action<System.IntPtr>)UnityEngineRectTransformWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.RectTransform.Axis), (System.Action<System.IntPtr>)UnityEngineRectTransformAxisWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.RectTransform.Edge), (System.Action<System.IntPtr>)UnityEngineRectTransformEdgeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.RectOffset), (System.Action<System.IntPtr>)UnityEngineRectOffsetWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Sprite), (System.Action<System.IntPtr>)UnityEngineSpriteWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasScaler), (System.Action<System.IntPtr>)UnityEngineUICanvasScalerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasScaler.ScaleMode), (System.Action<System.IntPtr>)UnityEngineUICanvasScalerScaleModeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode), (System.Action<System.IntPtr>)UnityEngineUICanvasScalerScreenMatchModeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasScaler.Unit), (System.Action<System.IntPtr>)UnityEngineUICanvasScalerUnitWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.GraphicRaycaster), (System.Action<System.IntPtr>)UnityEngineUIGraphicRaycasterWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.GraphicRaycaster.BlockingObjects), (System.Action<System.IntPtr>)UnityEngineUIGraphicRaycasterBlockingObjectsWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.InputField), (System.Action<System.IntPtr>)UnityEngineUIInputFieldWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Button), (System.Action<System.IntPtr>)UnityEngineUIButtonWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Image), (System.Action<System.IntPtr>)UnityEngineUIImageWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.ScrollRect), (System.Action<System.IntPtr>)UnityEngineUIScrollRectWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Scrollbar), (System.Action<System.IntPtr>)UnityEngineUIScrollbarWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Toggle), (System.Action<System.IntPtr>)UnityEngineUIToggleWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.ToggleGroup), (System.Action<System.IntPtr>)UnityEngineUIToggleGroupWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Button.ButtonClickedEvent), (System.Action<System.IntPtr>)UnityEngineUIButtonButtonClickedEventWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), (System.Action<System.IntPtr>)UnityEngineUIScrollRectScrollRectEventWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.GridLayoutGroup), (System.Action<System.IntPtr>)UnityEngineUIGridLayoutGroupWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.ContentSizeFitter), (System.Action<System.IntPtr>)UnityEngineUIContentSizeFitterWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Slider), (System.Action<System.IntPtr>)UnityEngineUISliderWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.SceneManagement.SceneManager), (System.Action<System.IntPtr>)UnityEngineSceneManagementSceneManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.SceneManagement.Scene), (System.Action<System.IntPtr>)UnityEngineSceneManagementSceneWrap.__Register);
                translator.DelayWrapLoader(typeof(System.GC), (System.Action<System.IntPtr>)SystemGCWrap.__Register);
                // From here the list mixes the game's own classes with engine and library types.
                // Renaming, moving into a namespace or deleting any of these classes breaks
                // compilation of this file until the list and wrappers are regenerated.
                translator.DelayWrapLoader(typeof(BundleManager), (System.Action<System.IntPtr>)BundleManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(ResourceManager), (System.Action<System.IntPtr>)ResourceManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(GameManager), (System.Action<System.IntPtr>)GameManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(MultiplayerManager), (System.Action<System.IntPtr>)MultiplayerManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(ControllerHandler), (System.Action<System.IntPtr>)ControllerHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(Fighting), (System.Action<System.IntPtr>)FightingWrap.__Register);
                translator.DelayWrapLoader(typeof(Controller), (System.Action<System.IntPtr>)ControllerWrap.__Register);
                translator.DelayWrapLoader(typeof(InControl.InControlInputModule), (System.Action<System.IntPtr>)InControlInControlInputModuleWrap.__Register);
                translator.DelayWrapLoader(typeof(Torso), (System.Action<System.IntPtr>)TorsoWrap.__Register);
                translator.DelayWrapLoader(typeof(Blink), (System.Action<System.IntPtr>)BlinkWrap.__Register);
                translator.DelayWrapLoader(typeof(NetworkPlayer), (System.Action<System.IntPtr>)NetworkPlayerWrap.__Register);
                translator.DelayWrapLoader(typeof(InputType), (System.Action<System.IntPtr>)InputTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(CharacterActions), (System.Action<System.IntPtr>)CharacterActionsWrap.__Register);
                translator.DelayWrapLoader(typeof(RemoveOnLevelChange), (System.Action<System.IntPtr>)RemoveOnLevelChangeWrap.__Register);
                translator.DelayWrapLoader(typeof(ShrinkOverTime), (System.Action<System.IntPtr>)ShrinkOverTimeWrap.__Register);
                translator.DelayWrapLoader(typeof(MapInfo), (System.Action<System.IntPtr>)MapInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(BackGround), (System.Action<System.IntPtr>)BackGroundWrap.__Register);
                translator.DelayWrapLoader(typeof(MatchmakingHandler), (System.Action<System.IntPtr>)MatchmakingHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(Hip), (System.Action<System.IntPtr>)HipWrap.__Register);
                // Position in the list has no effect on lookup. Registration only fills a table,
                // and each wrapper loads on first use regardless of order. Entries can therefore
                // be appended anywhere.
                translator.DelayWrapLoader(typeof(UnityEngine.Rigidbody), (System.Action<System.IntPtr>)UnityEngineRigidbodyWrap.__Register);
                translator.DelayWrapLoader(typeof(HealthHandler), (System.Action<System.IntPtr>)HealthHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(SetMovementAbility), (System.Action<System.IntPtr>)SetMovementAbilityWrap.__Register);
                translator.DelayWrapLoader(typeof(DragHandler), (System.Action<System.IntPtr>)DragHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(RemoveAfterSeconds), (System.Action<System.IntPtr>)RemoveAfterSecondsWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.ConstantForce), (System.Action<System.IntPtr>)UnityEngineConstantForceWrap.__Register);
                // Static-only classes such as BitConverter, GC, Mathf and Time are wrapped the
                // same way. Scripts reach their static members through the registered type.
                translator.DelayWrapLoader(typeof(System.BitConverter), (System.Action<System.IntPtr>)SystemBitConverterWrap.__Register);
                translator.DelayWrapLoader(typeof(GrabHandler), (System.Action<System.IntPtr>)GrabHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.ConfigurableJoint), (System.Action<System.IntPtr>)UnityEngineConfigurableJointWrap.__Register);
                translator.DelayWrapLoader(typeof(JointDummy), (System.Action<System.IntPtr>)JointDummyWrap.__Register);
                translator.DelayWrapLoader(typeof(DestructiblePiece), (System.Action<System.IntPtr>)DestructiblePieceWrap.__Register);
                translator.DelayWrapLoader(typeof(DontEnableRig), (System.Action<System.IntPtr>)DontEnableRigWrap.__Register);
                translator.DelayWrapLoader(typeof(TimeHandler), (System.Action<System.IntPtr>)TimeHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(AspectFix), (System.Action<System.IntPtr>)AspectFixWrap.__Register);
                translator.DelayWrapLoader(typeof(MusicHandler), (System.Action<System.IntPtr>)MusicHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.EventSystems.EventTrigger), (System.Action<System.IntPtr>)UnityEngineEventSystemsEventTriggerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.EventSystems.EventTriggerType), (System.Action<System.IntPtr>)UnityEngineEventSystemsEventTriggerTypeWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Events.UnityEvent), (System.Action<System.IntPtr>)UnityEngineEventsUnityEventWrap.__Register);
                // Types in the game's Lua namespace are still ordinary C# types here. They are
                // wrapped for script access like any other entry.
                translator.DelayWrapLoader(typeof(Lua.GacExport), (System.Action<System.IntPtr>)LuaGacExportWrap.__Register);
                translator.DelayWrapLoader(typeof(SDKManager), (System.Action<System.IntPtr>)SDKManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(BrivoRix.Unity3d.ConstProp), (System.Action<System.IntPtr>)BrivoRixUnity3dConstPropWrap.__Register);
                translator.DelayWrapLoader(typeof(GameFramework.Log), (System.Action<System.IntPtr>)GameFrameworkLogWrap.__Register);
                translator.DelayWrapLoader(typeof(GameFramework.BaseEventArgs), (System.Action<System.IntPtr>)GameFrameworkBaseEventArgsWrap.__Register);
                translator.DelayWrapLoader(typeof(GameRuntime.EventProxy), (System.Action<System.IntPtr>)GameRuntimeEventProxyWrap.__Register);
                translator.DelayWrapLoader(typeof(GameRuntime.BaseComponent), (System.Action<System.IntPtr>)GameRuntimeBaseComponentWrap.__Register);
                translator.DelayWrapLoader(typeof(GameRuntime.ResourceComponent), (System.Action<System.IntPtr>)GameRuntimeResourceComponentWrap.__Register);
                translator.DelayWrapLoader(typeof(GameRuntime.DownloadComponent), (System.Action<System.IntPtr>)GameRuntimeDownloadComponentWrap.__Register);
                translator.DelayWrapLoader(typeof(GameRuntime.ProcedureComponent), (System.Action<System.IntPtr>)GameRuntimeProcedureComponentWrap.__Register);
                translator.DelayWrapLoader(typeof(GameRuntime.LuaComponent), (System.Action<System.IntPtr>)GameRuntimeLuaComponentWrap.__Register);
                translator.DelayWrapLoader(typeof(GameEntry), (System.Action<System.IntPtr>)GameEntryWrap.__Register);
                translator.DelayWrapLoader(typeof(CSCall), (System.Action<System.IntPtr>)CSCallWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Texture2D), (System.Action<System.IntPtr>)UnityEngineTexture2DWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.Animator), (System.Action<System.IntPtr>)UnityEngineAnimatorWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.KeyCode), (System.Action<System.IntPtr>)UnityEngineKeyCodeWrap.__Register);
                translator.DelayWrapLoader(typeof(InControl.InputManager), (System.Action<System.IntPtr>)InControlInputManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(CharacterPrefab), (System.Action<System.IntPtr>)CharacterPrefabWrap.__Register);
                translator.DelayWrapLoader(typeof(SkinManager), (System.Action<System.IntPtr>)SkinManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.UI.Dropdown), (System.Action<System.IntPtr>)UnityEngineUIDropdownWrap.__Register);
                translator.DelayWrapLoader(typeof(EventTriggerListener), (System.Action<System.IntPtr>)EventTriggerListenerWrap.__Register);
                translator.DelayWrapLoader(typeof(Timer), (System.Action<System.IntPtr>)TimerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.PlayerPrefs), (System.Action<System.IntPtr>)UnityEnginePlayerPrefsWrap.__Register);
                translator.DelayWrapLoader(typeof(BossTimer), (System.Action<System.IntPtr>)BossTimerWrap.__Register);
                translator.DelayWrapLoader(typeof(ScreenshakeHandler), (System.Action<System.IntPtr>)ScreenshakeHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(DeviceInfo), (System.Action<System.IntPtr>)DeviceInfoWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.WorkshopStateHandler), (System.Action<System.IntPtr>)LevelEditorWorkshopStateHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.LevelManager), (System.Action<System.IntPtr>)LevelEditorLevelManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.LevelCreator), (System.Action<System.IntPtr>)LevelEditorLevelCreatorWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelOperationHandler), (System.Action<System.IntPtr>)LevelOperationHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.ThemeHandler), (System.Action<System.IntPtr>)LevelEditorThemeHandlerWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.ResourcesManager), (System.Action<System.IntPtr>)LevelEditorResourcesManagerWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.EditorLoadSave), (System.Action<System.IntPtr>)LevelEditorEditorLoadSaveWrap.__Register);
                translator.DelayWrapLoader(typeof(WorkshopMapsLoader), (System.Action<System.IntPtr>)WorkshopMapsLoaderWrap.__Register);
                translator.DelayWrapLoader(typeof(LevelEditor.LevelEditorInputManager), (System.Action<System.IntPtr>)LevelEditorLevelEditorInputManagerWrap.__Register);
                // DOTween entries include the extension-method holder classes. ShortcutExtensions
                // and TweenSettingsExtensions are static classes, and wrapping them is what makes
                // their methods callable from scripts.
                translator.DelayWrapLoader(typeof(DGTweenImpl), (System.Action<System.IntPtr>)DGTweenImplWrap.__Register);
                translator.DelayWrapLoader(typeof(DG.Tweening.ShortcutExtensions), (System.Action<System.IntPtr>)DGTweeningShortcutExtensionsWrap.__Register);
                translator.DelayWrapLoader(typeof(DG.Tweening.DOTween), (System.Action<System.IntPtr>)DGTweeningDOTweenWrap.__Register);
                translator.DelayWrapLoader(typeof(DG.Tweening.TweenParams), (System.Action<System.IntPtr>)DGTweeningTweenParamsWrap.__Register);
                translator.DelayWrapLoader(typeof(DG.Tweening.TweenSettingsExtensions), (System.Action<System.IntPtr>)DGTweeningTweenSettingsExtensionsWrap.__Register);
                translator.DelayWrapLoader(typeof(Appsflyer), (System.Action<System.IntPtr>)AppsflyerWrap.__Register);
                translator.DelayWrapLoader(typeof(UnityEngine.SystemInfo), (System.Action<System.IntPtr>)UnityEngineSystemInfoWrap.__Register);
                // The Tutorial types are wrapped like any other entry. Removing them changes what
                // scripts can call, so check script usage before dropping them.
                translator.DelayWrapLoader(typeof(Tutorial.BaseClass), (System.Action<System.IntPtr>)TutorialBaseClassWrap.__Register);
                translator.DelayWrapLoader(typeof(Tutorial.TestEnum), (System.Action<System.IntPtr>)TutorialTestEnumWrap.__Register);
                translator.DelayWrapLoader(typeof(Tutorial.DrivenClass), (System.Action<System.IntPtr>)TutorialDrivenClassWrap.__Register);
                translator.DelayWrapLoader(typeof(Tutorial.DrivenClass.TestEnumInner), (System.Action<System.IntPtr>)TutorialDrivenClassTestEnumInnerWrap.__Register);
                translator.DelayWrapLoader(typeof(Tutorial.ICalc), (System.Action<System.IntPtr>)TutorialICalcWrap.__Register);
                translator.DelayWrapLoader(typeof(Tutorial.DrivenClassExtensions), (System.Action<System.IntPtr>)TutorialDrivenClassExtensionsWrap.__Register);
                translator.DelayWrapLoader(typeof(LuaTick), (System.Action<System.IntPtr>)LuaTickWrap.__Register);
                translator.DelayWrapLoader(typeof(game_runtime), (System.Action<System.IntPtr>)game_runtimeWrap.__Register);
                // LuaBehaviour is the last wrapper entry. After it the lambda switches from
                // exposing C# types to scripts to letting script tables stand in for C#
                // interfaces.
                translator.DelayWrapLoader(typeof(LuaBehaviour), (System.Action<System.IntPtr>)LuaBehaviourWrap.__Register);
                // AddInterfaceBridgeCreator works in the opposite direction to DelayWrapLoader.
                // When C# code asks for one of these interfaces from a Lua value, the creator
                // builds a bridge object around the Lua reference. The int argument is that
                // reference and the LuaEnv is the owning environment, so a bridge is tied to the
                // environment that created it. Without an entry, a Lua table cannot be converted
                // to the interface through a generated bridge. Here that means a table can be
                // handed to C# wherever an IEnumerator is expected.
                translator.AddInterfaceBridgeCreator(typeof(System.Collections.IEnumerator), (System.Func<int, LuaEnv, LuaBase>)SystemCollectionsIEnumeratorBridge.__Create);
                // Each bridge creator returns a LuaBase built for one interface type. The
                // Func<int, LuaEnv, LuaBase> cast fixes the signature the translator requires, so
                // a mismatch shows up at compile time.
                translator.AddInterfaceBridgeCreator(typeof(CSCallLua.ItfD), (System.Func<int, LuaEnv, LuaBase>)CSCallLuaItfDBridge.__Create);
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
                translator.AddInterfaceBridgeCreator(typeof(ISDKManager), (System.Func<int, LuaEnv, LuaBase>)ISDKManagerBridge.__Create);
                // Namespaced interfaces are registered by their full type like any other. Moving
                // an interface to another namespace changes the key and requires regenerating its
                // bridge.
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.IUIPathData), (System.Func<int, LuaEnv, LuaBase>)MiroLinIUIPathDataBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.ILanguage), (System.Func<int, LuaEnv, LuaBase>)MiroLinILanguageBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.ISceneManager), (System.Func<int, LuaEnv, LuaBase>)MiroLinISceneManagerBridge.__Create);
                translator.AddInterfaceBridgeCreator(typeof(MiroLin.IGac2GasConnMgr), (System.Func<int, LuaEnv, LuaBase>)MiroLinIGac2GasConnMgrBridge.__Create);
                // This is the last registration. Anything a script needs after startup that is not
                // listed in this lambda is outside the generated wrapper and bridge tables.
                translator.AddInterfaceBridgeCreator(typeof(IPathLoading), (System.Func<int, LuaEnv, LuaBase>)IPathLoadingBridge.__Create);
                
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
