using GameFramework;
using GameRuntime;
using UnityEngine;

/// <summary>
/// Sits on the root object of the first scene beside the framework components, and hands them
/// out. It must wake after them, so that each one is found.
/// </summary>
public class GameEntry : MonoBehaviour
{
    public static BaseComponent Base { get; private set; }

    public static DownloadComponent Download { get; private set; }

    public static EventComponent Event { get; private set; }

    public static LuaComponent Lua { get; private set; }

    /// <summary>
    /// The Mass component lives on its own object, made when Lua starts Mass.
    /// </summary>
    public static global::Mass.Unity.MassComponent Mass
    {
        get { return FindObjectOfType<global::Mass.Unity.MassComponent>(); }
    }

    public static ObjectPoolComponent ObjectPool { get; private set; }

    public static ProcedureComponent Procedure { get; private set; }

    public static ResourceComponent Resource { get; private set; }

    void Awake()
    {
        foreach (GameComponent component in GetComponents<GameComponent>())
        {
            GameComponentManager.RegisterComponent(component);
        }

        Base = GameComponentManager.GetComponent<BaseComponent>();
        Download = GameComponentManager.GetComponent<DownloadComponent>();
        Event = GameComponentManager.GetComponent<EventComponent>();
        Lua = GameComponentManager.GetComponent<LuaComponent>();
        ObjectPool = GameComponentManager.GetComponent<ObjectPoolComponent>();
        Procedure = GameComponentManager.GetComponent<ProcedureComponent>();
        Resource = GameComponentManager.GetComponent<ResourceComponent>();
    }
}
