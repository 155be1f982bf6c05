/*
 * Loads workshop levels through CSCall and checks what lands in the scene: the default home
 * written from bundled data, loading, hiding and unloading a level, prefabs loaded from a folder,
 * and clearing. Start writes the home prefab and its two files into the read-only data and builds
 * the level scene. It defines placed(), which lists each child of
 * WorkshopLevelManager.current_map_parent as name, y, z, z rotation, and x and y scale, or none
 * without a parent.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests
{
    const string Home = "Assets/game/artist/level_editor/home/";
    /// <summary>
    /// Each object line holds a name and then nine numbers for position, rotation and scale; the
    /// weapon line holds a position only.
    /// </summary>
    const string Level = "object GROUND 0 0 0 0 0 0 10 1 1\nobject CRATE 0 2 3 0 0 90 1 2 1\nweapon PISTOL 0 4 5\n";

    /// <summary>
    /// A blank 8×4 texture's PNG, used as the home screenshot and compared byte for byte after it
    /// is copied.
    /// </summary>
    static readonly byte[] Png = new Texture2D(8, 4).EncodeToPNG();

    /// <summary>
    /// The game started with the home level's prefab in its data, and the level scene: the game
    /// and level managers, the editor, and the Lua scene manager, which notes the scene changes.
    /// </summary>
    static string Start()
    {
        string data = GameRun.StartWithPatch();
        Directory.CreateDirectory(Path.Combine(data, Home));
        // The prefab text names the screenshot and level files in the same folder, which
        // SetDefaultHome copies into CustomLevels/home.
        File.WriteAllText(Path.Combine(data, Home, "LevelEditorHome.prefab"), ". LevelEditorHome image=" + Home + "ScreenShot.png bin=" + Home + "Level.bytes");
        File.WriteAllBytes(Path.Combine(data, Home, "ScreenShot.png"), Png);
        File.WriteAllText(Path.Combine(data, Home, "Level.bytes"), Level);
        GameRun.Env.DoString(@"
            scene = nil
            CSharpCallLuaManager = {}
            function CSharpCallLuaManager:ChangeFightScene(map, move) scene = map.MapType .. ' ' .. map.path .. ' ' .. tostring(move) end
            CS.UnityEngine.GameObject('Level', typeof(CS.GameManager), typeof(CS.LevelEditor.ResourcesManager),
                typeof(CS.LevelEditor.LevelCreator), typeof(CS.LevelOperationHandler))
            CS.LevelEditor.LevelManager.Instance:Destruct()
            LM = CS.LevelEditor.LevelManager.Instance
            function placed()
                local parent, s = CS.WorkshopLevelManager.current_map_parent, ''
                if CS.game_runtime.IsNull(parent) then return 'none' end
                for i = 0, parent.transform.childCount - 1 do
                    local t = parent.transform:GetChild(i)
                    s = s .. string.format('%s %g %g %g %g %g;', t.name, t.position.y, t.position.z, t.eulerAngles.z, t.localScale.x, t.localScale.y)
                end
                return s
            end");
        return data;
    }

    static string Lua(string code)
    {
        object[] results = GameRun.Env.DoString(code);
        return results.Length > 0 ? (string)results[0] : null;
    }

    static string CustomLevel(string name)
    {
        return Path.Combine(Application.persistentDataPath, "CustomLevels", name);
    }

    /// <summary>
    /// This is what placed() prints for Level. CRATE 0 2 3 0 0 90 1 2 1 becomes y 2, z 3, z
    /// rotation 90 and scale 1 by 2. The PISTOL weapon is placed as PISTOLDrop at 4,5, with
    /// rotation 0 and scale 1.
    /// </summary>
    const string Placed = "GROUND(Clone) 0 0 0 10 1;CRATE(Clone) 2 3 90 1 2;PISTOLDrop(Clone) 4 5 0 1 1;";

    [Fact]
    public void TheDefaultHomeIsWrittenFromTheBundledLevelAndLoaded()
    {
        Start();
        // No home is saved yet.
        Assert.Equal("false", Lua("return tostring(CS.CSCall.CheckHome('home'))"));

        GameRun.Env.DoString("CS.CSCall.SetDefaultHome(true)");
        EngineLoop.Frame();

        Assert.Equal(Level, File.ReadAllText(Path.Combine(CustomLevel("home"), "Level.bin")));
        Assert.Equal(Png, File.ReadAllBytes(Path.Combine(CustomLevel("home"), "ScreenShot.png")));
        Assert.Equal("true", Lua("return tostring(CS.CSCall.CheckHome('home'))"));
        // The scene change received map type 1, the home folder's path and true.
        Assert.Equal("1 " + Application.persistentDataPath + "/CustomLevels/home true", Lua("return scene"));
        Assert.Equal(Placed, Lua("return placed()"));
    }

    [Fact]
    public void AHomeAlreadySavedIsKeptAndNotLoaded()
    {
        Start();
        Directory.CreateDirectory(CustomLevel("home"));
        File.WriteAllText(Path.Combine(CustomLevel("home"), "Level.bin"), "object CRATE 0 0 0 0 0 0 1 1 1");

        // With false and a Level.bin already there, the saved level text stays. The screenshot is
        // still written, and nothing is loaded, so scene stays nil.
        GameRun.Env.DoString("CS.CSCall.SetDefaultHome(false)");
        EngineLoop.Frame();

        Assert.Equal("object CRATE 0 0 0 0 0 0 1 1 1", File.ReadAllText(Path.Combine(CustomLevel("home"), "Level.bin")));
        Assert.Equal(Png, File.ReadAllBytes(Path.Combine(CustomLevel("home"), "ScreenShot.png")));
        Assert.Equal("nil none", Lua("return tostring(scene) .. ' ' .. placed()"));
    }

    [Fact]
    public void ALevelIsLoadedHiddenAndUnloaded()
    {
        Start();
        Directory.CreateDirectory(CustomLevel("m1"));
        File.WriteAllText(Path.Combine(CustomLevel("m1"), "Level.bin"), Level);

        // All three lines of Level are placed and counted.
        Assert.Equal(Placed + " 3", Lua("CS.CSCall.LoadLevel('m1') return placed() .. ' ' .. LM.NumberOfPlacedObjects"));
        Assert.Equal("false", Lua("CS.CSCall.SetCurLevelState(false) return tostring(CS.WorkshopLevelManager.current_map_parent.activeSelf)"));
        GameRun.Env.DoString("CS.CSCall.UnLoadLevel()");
        // The parent is reported gone only after a frame has run.
        EngineLoop.Frame();
        Assert.Equal("none", Lua("return placed()"));
    }

    [Fact]
    public void APrefabIsLoadedFromItsFolderAndPlacedByALevel()
    {
        string data = Start();
        Directory.CreateDirectory(Path.Combine(data, "Assets/game/prefabs"));
        File.WriteAllText(Path.Combine(data, "Assets/game/prefabs/BOX.prefab"), "lid\nbase\n");
        Directory.CreateDirectory(CustomLevel("m1"));
        File.WriteAllText(Path.Combine(CustomLevel("m1"), "Level.bin"), "object BOX 0 1 2 0 0 0 1 1 1\n");

        // The first callback gets the loaded BOX prefab, whose two children come from its two text
        // lines, and the second runs after it.
        GameRun.Env.DoString(@"CS.LevelEditor.ResourcesManager.Instance:LoadPrefabs('BOX', 'Assets/game/prefabs',
            function(box) got = box.name .. ' ' .. box.transform.childCount end, function() got = got .. ' done' end)");
        EngineLoop.Frame();

        Assert.Equal("BOX 2 done", Lua("return got"));
        // The level places BOX at 1,2, and the placed object keeps the prefab's two children.
        Assert.Equal("BOX(Clone) 1 2 0 1 1; 2", Lua("CS.CSCall.LoadLevel('m1') return placed() .. ' ' .. LM:GetPlacedGameObjet().transform.childCount"));
    }

    [Fact]
    public void ClearingEndsTheLevelAndResettingTheEditorDropsItsHistory()
    {
        Start();
        Directory.CreateDirectory(CustomLevel("m1"));
        File.WriteAllText(Path.Combine(CustomLevel("m1"), "Level.bin"), Level);
        // ResetMapEditorState runs after the remove command is recorded and the object selected.
        // The Undo after it therefore finds no history: all three objects stay and the selection
        // is cleared.
        GameRun.Env.DoString(@"
            CS.CSCall.LoadLevel('m1')
            local crate = LM:GetPlacedGameObjet()
            CS.LevelOperationHandler.Instance:AddCommand(CS.LevelOperationHandler.OperationCommand(
                CS.LevelOperationHandler.OperationCommandType.kRemoveObject, CS.LevelOperationHandler.ObjectType.kObject, crate:GetHashCode()))
            CS.LevelEditor.LevelCreator.Instance.selectObject = crate
            CS.CSCall.ResetMapEditorState()
            CS.LevelOperationHandler.Instance:Undo()");
        Assert.Equal("3 true", Lua("return LM.NumberOfPlacedObjects .. ' ' .. tostring(CS.LevelEditor.LevelCreator.Instance.selectObject == nil)"));

        GameRun.Env.DoString("CS.CSCall.ClearLevel()");
        // ClearLevel needs a frame before the count and the parent read as empty.
        EngineLoop.Frame();
        Assert.Equal("0 none", Lua("return LM.NumberOfPlacedObjects .. ' ' .. placed()"));
    }
}
