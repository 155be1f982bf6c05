/*
 * Scene control contract marked CSharpCallLua, so C# calls a Lua implementation through it:
 * creating the main player, changing scenes, querying levels and listing players. Every scene
 * switch, player query and hurt check goes through these members.
 */
namespace MiroLin
{
    [XLua.CSharpCallLua]
    public interface ISceneManager
    {
        void CreateMainPlayer();
        void ComeInReadyScene();
        void OnResetGame();
        void ChangeSceneFromDoor(string doorname);
        void ChangePlayerColor();
        bool CanHurt();

        void OpenRankScene();

        /// <summary>
        /// When callers omit them, the optional arguments default to MovePlayers true, bend false
        /// and hasFightNum 0.
        /// </summary>
        void ChangeFightScene(MapWrapper mapIndex, bool MovePlayers = true, bool bend = false, int hasFightNum = 0);

        int[] GetLevelsWithWorld(int world);

        Controller[] GetAllPlayer();

        Controller[] GetAllPlayerList();

        Controller[] GetRankPlayer();

        void DestroyAllStandaloneChar();

        string[] GetRandomLevel();

        void QuestionCallBack(bool state);
    }
}
