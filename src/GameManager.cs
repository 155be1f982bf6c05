/*
 * Tracks whether a fight is on and which map is current, and hands each fight scene change to the
 * Lua scene manager. The static inFight is set by StartMatch or after the three-second countdown,
 * and cleared when the last round ends; IsInLobby reads it. Player queries scan the scene's
 * Controller components on each call, and weapon lookups go through the scene's
 * WeaponSelectionHandler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's manager, on the object that also carries the AudioManager.
/// </summary>
public class GameManager : MonoBehaviour
{
    public const int k_MAX_PLAYER_COUNT = 4;

    private const float k_COUNT_DOWN_SECONDS = 3f;

    public static GameManager Instance { get; private set; }

    public static bool inFight;

    public MapWrapper lastMapNumber = new MapWrapper();

    public List<Controller> SavedDevicesForNetwork { get; private set; }

    //The fight scenes are changed by the Lua scene manager
    private static MiroLin.ISceneManager Scenes
    {
        // Fetched from the Lua global table on every read, so GameEntry.Lua must be awake and its
        // Lua environment started before any scene change.
        get { return GameEntry.Lua.GetLuaEnv().Global.Get<MiroLin.ISceneManager>("CSharpCallLuaManager"); }
    }

    void Awake()
    {
        Instance = this;
    }

    //A custom level of this machine is built from its folder before the scene changes
    public void LoadMapCourotine(MapWrapper map, bool movePlayers = false)
    {
        lastMapNumber = map;
        // Only custom maps made on this machine are populated here; other map types go straight to
        // the scene change.
        if ((MapType)map.MapType == MapType.CustomLocal)
        {
            LevelEditor.LevelManager.Instance.CurrentMapSettings = map;
            LevelEditor.LevelManager.Instance.PopulateLevel();
        }
        Scenes.ChangeFightScene(map, movePlayers);
    }

    //The round is over: the winner scores and the next map, or the lobby after the last round, loads
    public void NetworkAllPlayersDiedButOne(MapWrapper nextMap, byte winner, bool lastRound, byte battleCount)
    {
        var players = MultiplayerManager.Instance.PlayerControllers;
        // winner indexes PlayerControllers; with two players, a winner of 3 or a null slot adds no
        // win.
        if (winner < players.Count && players[winner] != null)
            players[winner].GetComponent<CharacterStats>().wins++;

        // After the last round inFight turns false, so IsInLobby reports the lobby.
        inFight = !lastRound;
        lastMapNumber = nextMap;
        Scenes.ChangeFightScene(nextMap, true, lastRound, battleCount);
    }

    public void StartMatch(MapWrapper map)
    {
        inFight = true;
        lastMapNumber = map;
        Scenes.ChangeFightScene(map);
    }

    public MapWrapper GetCurrentMap()
    {
        return lastMapNumber;
    }

    public bool IsInLobby()
    {
        return !inFight;
    }

    public void StartCountDown()
    {
        StartCoroutine(CountDown());
    }

    private IEnumerator CountDown()
    {
        yield return new WaitForSeconds(k_COUNT_DOWN_SECONDS);
        inFight = true;
    }

    public void DisableAllPlayers()
    {
        foreach (var player in FindObjectsOfType<Controller>())
            player.gameObject.SetActive(false);
    }

    //Kills, and removes when asked, the players of this machine; returns how many there were
    public int KillAllPlayers(bool removePlayers)
    {
        // The true argument includes inactive objects, so disabled players are killed and counted
        // too.
        var players = Array.FindAll(FindObjectsOfType<Controller>(true), p => p.HasControl);
        foreach (var player in players)
        {
            KillPlayer(player);
            if (removePlayers) Destroy(player.gameObject);
        }

        return players.Length;
    }

    public void KillPlayer(Controller player)
    {
        player.GetComponent<HealthHandler>().ForcedDie();
    }

    public void RevivePlayer(Controller player)
    {
        player.gameObject.SetActive(true);
        player.GetComponent<CharacterInformation>().isDead = false;
    }

    public int GetPlayersAlive()
    {
        // Without the inactive flag, disabled fighters are left out of the count.
        return Array.FindAll(FindObjectsOfType<Controller>(), p => !p.GetComponent<CharacterInformation>().isDead).Length;
    }

    public void SaveDevicesForNextGame(List<Controller> players)
    {
        SavedDevicesForNetwork = players.FindAll(p => p != null && p.HasControl);
    }

    public GameObject GetWeaponWithIndexAndOverFlow(byte index)
    {
        return FindObjectOfType<WeaponSelectionHandler>().GetWeaponByIndex(index);
    }

    public byte FindWeaponIdByName(string weaponName)
    {
        var weapons = FindObjectOfType<WeaponSelectionHandler>().weapons;
        // Instantiated copies carry the "(Clone)" suffix, so both the prefab's name and a spawned
        // copy's name match.
        var index = weapons.FindIndex(w => weaponName == w.name || weaponName == w.name + "(Clone)");
        // No match returns byte.MaxValue.
        return index < 0 ? byte.MaxValue : (byte)index;
    }
}
