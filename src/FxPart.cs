/*
 * Keeps an effect's object and asset name; Destroy removes the object and clears the reference, so
 * a second call does nothing.
 */
using UnityEngine;

/// <summary>
/// An effect worn at one part of the skeleton.
/// </summary>
public class FxPart
{
    GameObject go_ = null;
    private string fx_asset_name_ = null;

    public FxPart(SkinPartType part, GameObject go, string fx_asset_name, string color_material_name)
    {
        this.go_ = go;
        this.fx_asset_name_ = fx_asset_name;
    }

    public string GetFxSkinAssetName()
    {
        return this.fx_asset_name_;
    }

    public void Destroy()
    {
        if (this.go_ != null)
        {
            // The object is removed within this call rather than at the end of the frame.
            Object.DestroyImmediate(this.go_);
            this.go_ = null;
        }
    }
}
