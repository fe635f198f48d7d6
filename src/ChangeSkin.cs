/*
 * Applies the picked character to a mesh. Start finds a SkinnedMeshRenderer and gives it the
 * default material, then Update copies ChangeChar.nSkin into N every frame and assigns the
 * matching material.
 */
using UnityEngine;

public class ChangeSkin : MonoBehaviour
{
    public Material TextureNormal, Texture1, Texture2, Texture3, Texture4,

        Texture5, Texture6, Texture7, Texture8, Texture9, Texture10, Texture11;

    public int N;

    private SkinnedMeshRenderer skinned;

    private void Start()
    {
        // GetComponentInChildren also searches this object itself. If no SkinnedMeshRenderer is
        // found, skinned stays null and the next line throws.
        skinned = GetComponentInChildren<SkinnedMeshRenderer>();
        skinned.material = TextureNormal;
    }

    private void Update()
    {
        N = ChangeChar.nSkin;

        // Values 0 to 11 each select one material, so nSkin 4 gives Texture4; any other value
        // leaves the current material unchanged. N is overwritten every frame, so an Inspector
        // edit to it does not last.
        if (N == 0)
        {
            skinned.material = TextureNormal;
        }
        if (N == 1)
        {
            skinned.material = Texture1;
        }
        if (N == 2)
        {
            skinned.material = Texture2;
        }
        if (N == 3)
        {
            skinned.material = Texture3;
        }
        if (N == 4)
        {
            skinned.material = Texture4;
        }
        if (N == 5)
        {
            skinned.material = Texture5;
        }
        if (N == 6)
        {
            skinned.material = Texture6;
        }
        if (N == 7)
        {
            skinned.material = Texture7;
        }
        if (N == 8)
        {
            skinned.material = Texture8;
        }
        if (N == 9)
        {
            skinned.material = Texture9;
        }
        if (N == 10)
        {
            skinned.material = Texture10;
        }
        if (N == 11)
        {
            skinned.material = Texture11;
        }
    }
}
