using System;

/// <summary>
/// What an object spawned over the network is.
/// </summary>
[Flags]
public enum SpawnableObjectType : byte
{
    Default = 0,
    ShallSyncPosition = 1,
    Weapon = 2,
    Destructible = 4
}
