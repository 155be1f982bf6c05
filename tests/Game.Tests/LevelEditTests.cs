/*
 * Checks LevelOperationHandler's command history: undoing adds, moves, removes and a clear,
 * replaying through ExecuteAll, and a weapon placed by command. Each test runs the Editor Lua
 * after the start, so LevelManager is destructed first. The helpers record every edit with
 * AddCommand where they make it, and where() reports an object's y,z or gone.
 */
using Xunit;

public class LevelEditTests
{
    /// <summary>The editor scene, and Lua helpers that edit through LevelManager and record each edit.</summary>
    const string Editor = @"
        local go = CS.UnityEngine.GameObject('Editor')
        go:AddComponent(typeof(CS.LevelEditor.ResourcesManager))
        go:AddComponent(typeof(CS.LevelEditor.LevelCreator))
        go:AddComponent(typeof(CS.LevelOperationHandler))
        CS.LevelEditor.LevelManager.Instance:Destruct()
        LM, RM, LOH = CS.LevelEditor.LevelManager.Instance, CS.LevelEditor.ResourcesManager.Instance, CS.LevelOperationHandler.Instance
        V, Q = CS.UnityEngine.Vector3, CS.UnityEngine.Quaternion.identity
        C, T, O = CS.LevelOperationHandler.OperationCommand, CS.LevelOperationHandler.OperationCommandType, CS.LevelOperationHandler.ObjectType
        function add(name, y, z)
            local obj = CS.UnityEngine.Object.Instantiate(RM:GetObjectByName(name))
            obj.transform.position = V(0, y, z)
            local lo = CS.LevelEditor.LevelObject(obj, name)
            LM:AddNewPlacedLevelObject(lo)
            LOH:AddCommand(C(T.kAddObject, O.kObject, lo.HashCode, name, V.one, V(0, y, z), Q))
            return lo.HashCode
        end
        function move(hash, y, z)
            local t = LM:GetLevelObjectByHashCode(hash).VisibleObject.transform
            LOH:AddCommand(C(T.kMoveObject, O.kObject, hash, '', V.one, t.position, Q, V(0, y, z)))
            t.position = V(0, y, z)
        end
        function remove(hash)
            local lo = LM:GetLevelObjectByHashCode(hash)
            LOH:AddCommand(C(T.kRemoveObject, O.kObject, hash, lo.Name, V.one, lo.VisibleObject.transform.position, Q))
            LM:RemovePlacedLevelObject(lo.VisibleObject)
        end
        function clear()
            local c = C(T.kClear)
            LOH:Execute(c, false)
            LOH:AddCommand(c)
        end
        function where(hash)
            local lo = LM:GetLevelObjectByHashCode(hash)
            if lo == nil or lo.VisibleObject == nil or LM:ContainsObject(lo.VisibleObject) == false then return 'gone' end
            local p = lo.VisibleObject.transform.position
            return string.format('%g,%g', p.y, p.z)
        end";

    /// <summary>
    /// Returns the chunk's first result as a string, or null when it returns nothing, since several
    /// calls only run edits.
    /// </summary>
    static string Lua(string code)
    {
        object[] results = GameRun.Env.DoString(code);
        return results.Length > 0 ? (string)results[0] : null;
    }

    [Fact]
    public void UndoReversesEachEditInTurn()
    {
        GameRun.StartWithPatch(); GameRun.Env.DoString(Editor);
        Lua("a = add('CRATE', 1, 2) b = add('GROUND', 3, 4) move(a, 5, 6) remove(b)");
        // After the four edits, a sits at 5,6, b is removed and one object remains placed.
        Assert.Equal("5,6 gone 1", Lua("return where(a) .. ' ' .. where(b) .. ' ' .. LM.NumberOfPlacedObjects"));

        // Undo goes newest first: the remove is taken back and b returns to 3,4, then the move,
        // putting a back at 1,2.
        Assert.Equal("5,6 3,4", Lua("LOH:Undo() return where(a) .. ' ' .. where(b)"));
        Assert.Equal("1,2 3,4", Lua("LOH:Undo() return where(a) .. ' ' .. where(b)"));
        // The next two undos take back b's add and then a's, leaving no placed objects.
        Assert.Equal("1,2 gone 1", Lua("LOH:Undo() return where(a) .. ' ' .. where(b) .. ' ' .. LM.NumberOfPlacedObjects"));
        Assert.Equal("gone 0", Lua("LOH:Undo() return where(a) .. ' ' .. LM.NumberOfPlacedObjects"));
    }

    [Fact]
    public void UndoOfAClearReplaysTheEditsBeforeIt()
    {
        GameRun.StartWithPatch(); GameRun.Env.DoString(Editor);
        // clear() executes the clear command before recording it, so the level is empty at once.
        Lua("a = add('CRATE', 1, 2) b = add('CRATE', 3, 4) move(a, 5, 6) clear()");
        Assert.Equal("0", Lua("return tostring(LM.NumberOfPlacedObjects)"));

        // Undoing the clear replays the add, add and move before it: there are two objects again,
        // with a at its moved place.
        Lua("LOH:Undo() replayed = LM.NumberOfPlacedObjects");
        Assert.Equal("2 5,6 3,4", Lua("return replayed .. ' ' .. where(a) .. ' ' .. where(b)"));
        // The replay recorded nothing: the next undo takes back the move, the one after b's add.
        Assert.Equal("1,2 3,4", Lua("LOH:Undo() return where(a) .. ' ' .. where(b)"));
        Assert.Equal("1,2 gone", Lua("LOH:Undo() return where(a) .. ' ' .. where(b)"));
    }

    [Fact]
    public void ExecuteAllReplaysTheRecordedEditsOnAnEmptyLevel()
    {
        GameRun.StartWithPatch(); GameRun.Env.DoString(Editor);
        // ClearLevel empties the placed objects while the recorded add and move stay, so each
        // ExecuteAll has them to replay.
        Lua("a = add('CRATE', 1, 2) move(a, 5, 6) LM:ClearLevel(true, false) LOH:ExecuteAll() LOH:ExecuteAll()");
        // Run twice, the replay made the object twice; each time the move went to the last made.
        Assert.Equal("2 5,6", Lua("return LM.NumberOfPlacedObjects .. ' ' .. where(a)"));
    }

    [Fact]
    public void AWeaponIsPlacedStillAndItsUndoRemovesIt()
    {
        GameRun.StartWithPatch();
        // The weapon command carries its own hash, 7, which is how it is looked up below. Execute
        // places it and AddCommand records it for undo.
        GameRun.Env.DoString(Editor + @"
            local add = C(T.kAddObject, O.kWeapon, 7, 'pistol', V.one, V(0, 1, 2), Q)
            LOH:Execute(add)
            LOH:AddCommand(add)");
        UnityEngine.EngineLoop.Frame();

        // After a frame, the placed weapon is named PISTOL, stands at 1,2 with no Rigidbody, and
        // counts as one placed object.
        Assert.Equal("PISTOL 1,2 nil 1", Lua(@"local w = LM:GetWeaponObjectByHashCode(7).VisibleObject
            return string.format('%s %g,%g %s %d', w.name, w.transform.position.y, w.transform.position.z,
                tostring(w:GetComponent(typeof(CS.UnityEngine.Rigidbody))), LM.NumberOfPlacedObjects)"));
        // Undoing the add removes the weapon again.
        Assert.Equal("0", Lua("LOH:Undo() return tostring(LM.NumberOfPlacedObjects)"));
    }
}
