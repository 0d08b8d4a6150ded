/*
 * Camera image effect that runs the source through three quarter-resolution passes of one bloom
 * shader, then blends that result over the full image in a final pass. The shader, material and
 * both low-resolution render textures are static, so every instance shares them and only the first
 * to need each one creates it. Start and each OnRenderImage run the same find-shader,
 * check-support, create-material sequence. That sequence disables the component when image
 * effects, render textures or the shader are unsupported.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
internal class FxBloom : MonoBehaviour {
    public float Intensity = 0.3f;
    public Color ColorMix = new Color(1f, 0.8666667f, 0.04313726f, 1f);
    public float ColorMixBlend = 0.2f;
    public FxQuality BQuality = FxQuality.High;
    private static readonly string BloomShaderName = "Hidden/TankWar/Fx/Bloom";
    private static Shader BloomShader = null;
    private static Material ApplyMat;
    private static RenderTexture TempRtLowA;
    private static RenderTexture TempRtLowB;

    public enum FxQuality {
        Low,
        High
    }

    private void Start() {
        CreateShaders();
        CheckSupport();
        CreateMaterials();
        // Runs after setup, so any quality picked in the inspector is replaced and the final blit
        // uses pass 0 until BQuality changes again.
        BQuality = FxQuality.Low;
    }

    private void CreateShaders() {
        if (!BloomShader) {
            BloomShader = Shader.Find(BloomShaderName);
        }
    }

    private void CreateMaterials() {
        if (ApplyMat == null) {
            ApplyMat = new Material(BloomShader);
            ApplyMat.hideFlags = HideFlags.DontSave;
        }
    }

    private bool Supported() {
        return SystemInfo.supportsImageEffects && SystemInfo.supportsRenderTextures && BloomShader.isSupported;
    }

    private bool CheckSupport() {
        if (Supported() == false) {
            enabled = false;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Because these are static, quitting through any one instance releases the shared textures and
    /// material for all of them.
    /// </summary>
    private void OnApplicationQuit() {
        if (TempRtLowA != null) {
            RenderTexture.ReleaseTemporary(TempRtLowA);
        }
        if (TempRtLowB != null) {
            RenderTexture.ReleaseTemporary(TempRtLowB);
        }

        if (ApplyMat) {
            DestroyImmediate(ApplyMat);
        }
    }

    private void OnDisable() {
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination) {
        CreateShaders();
        CheckSupport();
        CreateMaterials();

        {
            // Quarter size by integer division, e.g. a 1920x1080 source gives 480x270; both
            // buffers are released and reallocated together whenever this size changes.
            int rtW = (int) (source.width/4);
            int rtH = (int) (source.height/4);

            // downsample
            if (TempRtLowA == null || TempRtLowA.width != rtW || TempRtLowA.height != rtH) {
                if (TempRtLowA != null) {
                    RenderTexture.ReleaseTemporary(TempRtLowA);
                }
                if (TempRtLowB != null) {
                    RenderTexture.ReleaseTemporary(TempRtLowB);
                }
                TempRtLowA = RenderTexture.GetTemporary(rtW, rtH);
                TempRtLowB = RenderTexture.GetTemporary(rtW, rtH);
            }

            ApplyMat.SetColor("_ColorMix", ColorMix);
            // x carries a quarter of ColorMixBlend and w is 1 - Intensity, so the defaults give x
            // = 0.05 and w = 0.7.
            ApplyMat.SetVector("_Parameter", new Vector4(ColorMixBlend*0.25f, 0.0f, 0.0f, 1.0f - Intensity));

            Graphics.Blit(source, TempRtLowA, ApplyMat, 1);
            Graphics.Blit(TempRtLowA, TempRtLowB, ApplyMat, 2);
            Graphics.Blit(TempRtLowB, TempRtLowA, ApplyMat, 3);

            ApplyMat.SetTexture("_Bloom", TempRtLowA);
            Graphics.Blit(source, destination, ApplyMat, (BQuality == FxQuality.High) ? 4 : 0);
        }
    }
}
