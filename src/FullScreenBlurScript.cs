/*
 * Applies a two-pass image effect to the camera output through a shader material when a shader is
 * set and ShaderEnable is on, and otherwise copies the frame unchanged. The material is created on
 * first use and destroyed on disable.
 */
using UnityEngine;


public class FullScreenBlurScript : MonoBehaviour {

    public Shader curShader;
    public int ShaderLevel=50;
    public bool ShaderEnable;
    private Material curMaterial;

    public Material material
    {
        get
        {
            if (curMaterial == null)
            {
                curMaterial = new Material(curShader);
                // HideAndDontSave keeps the generated material out of the scene and out of
                // unused-asset unloading, so OnDisable must destroy it.
                curMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return curMaterial;
        }
    }

    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (curShader != null && ShaderEnable==true)
        {
            material.SetInt("_Level", ShaderLevel);
            // The intermediate texture is a tenth of the screen size, so 1920x1080 gives 192x108.
            // It goes back to the pool after the second pass.
            RenderTexture tempTex = RenderTexture.GetTemporary(Screen.width / 10, Screen.height / 10);//降噪 性能提升
            material.SetInt("_Step", 0);

            Graphics.Blit(sourceTexture, tempTex, material);//模糊处理

            material.SetInt("_Step", 1);//UV的偏移
            Graphics.Blit(tempTex, destTexture, material);

            RenderTexture.ReleaseTemporary(tempTex);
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
