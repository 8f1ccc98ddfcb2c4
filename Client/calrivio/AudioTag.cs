/*
 * Declares audio contracts: a fade-out with a settable duration, and a tagged audio component with
 * asset path, volume, three tags and a timed fade.
 */
namespace calrivio
{
    public interface IAudioFade
    {
        float fadeOutTime { get; set; }
        void FadeOut();
    }

    public interface IAudioTagComponent
    {
        string audioAssetPath { get; set; }
        float audioVolume { get; set; }
        string Tag1 { get; set; }
        string Tag2 { get; set; }
        string Tag3 { get; set; }

        T GetComponent<T>();
        bool FadeTo(float voluem, float fadeTime);
    }
}
