/*
 * Applies a single-pass image effect to the camera output with a material created on first use,
 * passing ShaderLevel and the Center point to the shader. When no shader is set or the effect is
 * off, the frame is copied unchanged. The material is destroyed on disable.
 */
using UnityEngine;

public class MotionBlurScript: MonoBehaviour {

    public Shader curShader;
    public int  ShaderLevel=50;
    public bool ShaderEnable;
    private Material curMaterial;
    public Vector2 Center = new Vector2(0.5f, 0.5f);
    public Material material
    {
        get
        {
            if (curMaterial == null)
            {
                curMaterial = new Material(curShader);
                curMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return curMaterial;
        }
    }

    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (curShader != null && ShaderEnable == true)
        {
            material.SetInt("_Level", ShaderLevel);
            // The center goes to the shader as two separate floats and defaults to (0.5, 0.5).
            material.SetFloat("_CenterX", Center.x);
            material.SetFloat("_CenterY", Center.y);
            Graphics.Blit(sourceTexture, destTexture, material);
        }
        else
        {
            Graphics.Blit(sourceTexture, destTexture);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDisable()
    {
        if (curMaterial)
        {
            DestroyImmediate(curMaterial);
        }
    }
}
