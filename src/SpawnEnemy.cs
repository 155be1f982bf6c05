using UnityEngine;

/// <summary>
/// Stores an enemy prefab; Start and Update do nothing.
/// </summary>
public class SpawnEnemy : MonoBehaviour
{
    public GameObject enemy;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
