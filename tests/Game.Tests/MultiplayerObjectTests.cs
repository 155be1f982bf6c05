/*
 * Exercises network-synced objects on a host whose gac2gas calls Echo routes back into the
 * manager's handlers. Spawning registers a syncable object under an index, and later calls move
 * it, push it and break it. Map pieces break only when a hit is strong enough.
 */
using UnityEngine;
using Xunit;
using static MultiplayerRun;

public class MultiplayerObjectTests
{
    //The game server hands the host's calls back to every machine
    const string Echo = @"
        function gac2gas:ObjectSpawned(conn, index, y, z, ex, ey, ez, flags, sync, weapon, piece)
            MM.Instance:OnObjectSpawned(index, y, z, ex, ey, ez, flags, sync, weapon, piece)
        end
        function gac2gas:ObjectDestructionCollision(conn, kind, x, y, fy, fz, multiplier)
            MM.Instance:OnDestructionCollision(kind, x, y, fy, fz, multiplier)
        end";

    [Fact]
    public void ASpawnedObjectIsPlacedMovedPushedAndBrokenByTheHit()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        GameRun.Env.Global.Set("ice", LevelEditor.ResourcesManager.Instance.NetworkSpawnableObjects[2]);
        Do(Echo + " MM.Instance:SpawnObject(ice, CS.UnityEngine.Vector3(0, 4, 5), 90, true)");

        // The echoed spawn gives this first object sync index 0.
        NetworkSyncableObject synced = manager.GetSyncableObject(0);
        Assert.Equal(new Vector3(0f, 4f, 5f), synced.transform.position);
        Do("MM.Instance:SyncObjectUpdate(0, 6, 7, 0, 1) MM.Instance:SyncalbeOjbAddedForce(0, 0, 2, 3, 2)");
        EngineLoop.Frame();
        // One frame moves it halfway from (4, 5) toward the synced (6, 7), so it lands at (5, 6).
        Assert.Equal(new Vector3(0f, 5f, 6f), synced.transform.position);
        Rigidbody body = synced.GetComponent<Rigidbody>();
        Assert.Equal(new Vector3(0f, 2f, 3f), body.velocity);

        Do("MM.Instance:DestructivePieceCollide(0, CS.UnityEngine.Vector3(0, 5, 3), 2)");
        // The hit adds direction times multiplier: (0, 2, 3) + (0, 5, 3) × 2 = (0, 12, 9).
        Assert.Equal(new Vector3(0f, 12f, 9f), body.velocity);
        EngineLoop.Frame();
        // Unity's overloaded == reports a destroyed object as null, so this shows the object is
        // gone after the frame.
        Assert.True(synced == null);
    }

    [Fact]
    public void PiecesSpawnedBeforeTheServerAnswersKeepTheirOwnIds()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        GameRun.Env.Global.Set("ice", LevelEditor.ResourcesManager.Instance.NetworkSpawnableObjects[2]);
        // ObjectSpawned is captured instead of echoed, so both spawns go out before either answer
        // is applied; table.unpack(s, 1, 10) replays the ten arguments OnObjectSpawned takes.
        Do(@"local sent = {}
            function gac2gas:ObjectSpawned(conn, ...) sent[#sent + 1] = table.pack(...) end
            MM.Instance:SpawnObject(ice, CS.UnityEngine.Vector3(0, 1, 2), 0, false)
            MM.Instance:SpawnObject(ice, CS.UnityEngine.Vector3(0, 3, 4), 0, false)
            for _, s in ipairs(sent) do MM.Instance:OnObjectSpawned(table.unpack(s, 1, 10)) end");
        EngineLoop.Frame();

        // Both pieces exist, so the second answer did not replace the first.
        Assert.Equal(2, Object.FindObjectsOfType<DestructiblePiece>().Length);
    }

    [Fact]
    public void AMapPieceHitHardEnoughBreaksOnEveryMachine()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        GameObject wall = new GameObject("Wall");
        wall.transform.position = new Vector3(0f, 1f, 2f);
        DestructiblePiece piece = wall.AddComponent<DestructiblePiece>();
        piece.simpleDestruction = true;
        GameRun.Env.Global.Set("piece", piece);

        Do(Echo + @" MM.Instance:InitDestructibles()
            piece:Collide(CS.UnityEngine.Vector3(0, 1, 0), 5, false)");
        EngineLoop.Frame();
        Assert.True(piece != null);
        // A force of 5 left the piece standing, and this force of 20 breaks it.
        Do("piece:Collide(CS.UnityEngine.Vector3(0, 1, 0), 20, false)");
        EngineLoop.Frame();
        Assert.True(piece == null);
    }
}
