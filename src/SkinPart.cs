/*
 * Wraps one body part's skin mesh. The constructor copies the mesh child out of a loaded prefab
 * into the shared skin root and rebinds its SkinnedMeshRenderer to the already loaded skeleton
 * bones, matching them by name. It then gives the mesh a flat grey Sprites/Default look;
 * UpdateColor can later swap in a colour material stored next to the skin asset, and Destroy
 * removes the mesh.
 */
using System.Collections.Generic;
using UnityEngine;
using GameFramework.Resource;
using GameFramework;

public class SkinPart
{
    private string part_name_ = null;
    GameObject go_ = null;
    private string skin_asset_name_ = null;
    private string color_material_name_ = null;

    public SkinPart(string part_name, GameObject skin_root, Dictionary<SkinPartType, Transform> skeleton_bone_dict, 
        GameObject res_go, string skin_asset_name, string color_material_name)
    {
        this.part_name_ = part_name;
        this.skin_asset_name_ = skin_asset_name;
        GameObject tmp = Object.Instantiate(res_go);
        // The prefab needs a direct child named "<part>_mesh", such as "head_mesh"; it is moved
        // out of the copy before the copy is destroyed, so only the mesh survives.
        this.go_ = tmp.transform.Find(string.Format("{0}_mesh", part_name_)).gameObject;
        this.go_.transform.parent = skin_root.transform;
        this.go_.name = string.Format("{0}_skin", part_name_);
        SkinnedMeshRenderer skin = this.go_.GetComponentInChildren<SkinnedMeshRenderer>();
        ShareSkeleton(skin, skeleton_bone_dict);
        Object.DestroyImmediate(tmp);

        this.UpdateShader();
    }

    void ShareSkeleton(SkinnedMeshRenderer self_skin, Dictionary<SkinPartType, Transform> skeleton_bone_dict)
    {
        // Any bone with no same-named skeleton bone becomes null and logs a warning from FindBone.
        Transform[] bone_array = new Transform[self_skin.bones.Length];
        for (int count = 0; count < self_skin.bones.GetLength(0); ++count)
        {
            GameObject gameObject = self_skin.bones[count].gameObject;
            bone_array[count] = this.FindBone(skeleton_bone_dict, gameObject.name);
        }
        self_skin.bones = bone_array;

        Transform rootBone = self_skin.rootBone;
        self_skin.rootBone = this.FindBone(skeleton_bone_dict, rootBone.name);
    }

    Transform FindBone(Dictionary<SkinPartType, Transform> skeleton_bone_dict, string name)
    {
        foreach (var item in skeleton_bone_dict)
        {
            if (item.Value.name == name)
            {
                return item.Value;
            }
        }
        Debug.LogWarning("Can not find bone: " + name);
        return null;
    }

    public string GetSkinAssetName()
    {
        return this.skin_asset_name_;
    }

    public void Destroy()
    {
        // Clearing go_ turns a second call into a no-op.
        if (this.go_ != null)
        {
            Object.DestroyImmediate(this.go_);
            this.go_ = null;
        }
    }

    public void UpdateColor(string color_material_name)
    {
        if (string.IsNullOrEmpty(color_material_name))
        {
            return;
        }
        // The material is looked for in a "material" folder beside the skin asset:
        // "chars/arm.prefab" with "red" gives "chars/material/red.mat", and a name with no slash
        // gives "material/red.mat".
        int tmp = skin_asset_name_.LastIndexOf("/");
        string material_name = skin_asset_name_.Substring(0, tmp + 1) + "material/" + color_material_name + ".mat";
        if (!GameEntry.Resource.HasAsset(material_name))
        {
            Log.Error("[SkinPart] skin mat assert not exist : " + material_name);
            return;
        }
        color_material_name_ = material_name;
        GameEntry.Resource.LoadAsset(material_name, null, 0, new LoadAssetCallbacks(LoadMaterialSuccess, LoadMaterialFailed, null, null), null);
    }

    public void UpdateShader()
    {
        // Reading .material gives this renderer its own material instance, so the grey of about
        // 0.82 per channel affects only this part.
        Material mat = go_.GetComponent<SkinnedMeshRenderer>().material;
        mat.shader = Shader.Find("Sprites/Default");
        mat.color = new Color(210 / 255.0f, 210 / 255.0f, 210 / 255.0f);
    }

    void LoadMaterialSuccess(string asset_name, object asset, float duration, object user_data)
    {
        // Covers a part that was destroyed while its material was loading.
        if(this.go_ != null)
        {
            go_.SetActive(true);
            SkinnedMeshRenderer skin = go_.GetComponentInChildren<SkinnedMeshRenderer>();
            skin.sharedMaterial = asset as Material;
        }
        
    }

    private void LoadMaterialFailed(string asset_name, GameFramework.Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        GameFramework.Log.Error("[SkinPart] load mat: " + asset_name + " failed");
        GameFramework.Log.Fatal(status + " " + error_message);
    }
}
