/*
 * Seeds a default home level in persistentDataPath/CustomLevels/home from the assigned texture and
 * binary asset, then optionally loads it through CSCall.LoadLevel. Each file is written only when
 * it is missing, so an existing home level is never overwritten.
 */
using UnityEngine;
using System.IO;
public class LevelEditorHome : MonoBehaviour
{
    public Texture2D image;
    public TextAsset bin;

    public void SetDefaultHome(bool is_load_home = true)
    {
        if (!Directory.Exists(Application.persistentDataPath + "/CustomLevels/"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/CustomLevels/");
        }

        if (!Directory.Exists(Application.persistentDataPath + "/CustomLevels/home"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/CustomLevels/home");
        }

        if (!File.Exists(Application.persistentDataPath + "/CustomLevels/home/ScreenShot.png"))
        {
            // EncodeToPNG needs a readable texture. image and bin must be assigned in the
            // inspector before this runs.
            var m = image.EncodeToPNG();
            File.WriteAllBytes(Application.persistentDataPath + "/CustomLevels/home/ScreenShot.png", m);
        }

        if (!File.Exists(Application.persistentDataPath + "/CustomLevels/home/Level.bin"))
        {
            File.WriteAllBytes(Application.persistentDataPath + "/CustomLevels/home/Level.bin", bin.bytes);
        }

        if (is_load_home)
            CSCall.LoadLevel("home");
    }
}
