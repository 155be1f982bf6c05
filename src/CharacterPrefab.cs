using UnityEngine;

/// <summary>
/// The fighter prefab the online match spawns for each player.
/// </summary>
public class CharacterPrefab
{
    private static GameObject sPrefab;

    public static GameObject Prefab
    {
        get
        {
            if (sPrefab == null)
                sPrefab = PlaceholderPrefab.Create("Character", typeof(Controller), typeof(CharacterInformation),
                    typeof(CharacterStats), typeof(Fighting), typeof(HealthHandler), typeof(BlockHandler),
                    typeof(Rigidbody), typeof(NetworkPlayer));
            return sPrefab;
        }
    }
}
