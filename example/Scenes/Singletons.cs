// The singletons every scene holds (the first scene keeps them; their Awake drops later copies).
using System.Reflection;
using UnityEngine;
using static SceneKit;

public static class Singletons
{
    /// <summary>
    /// Names of the SoundManager fields whose sources play music: each of these gets a looping
    /// 60-second clip, and every other AudioSource field gets a one-second clip that does not loop.
    /// </summary>
    static readonly string[] music = { "soundBackgroundGameplay", "soundBackgroundMenu", "soundFinishScreen" };

    public static void Add()
    {
        GameObject sound = Obj("SoundManager");
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        // Reflection over the public fields of SoundManager: each field of type AudioSource gets
        // its own source on the SoundManager object, with a silent clip named after the field.
        foreach (FieldInfo f in typeof(SoundManager).GetFields())
        {
            if (f.FieldType != typeof(AudioSource)) continue;
            bool isMusic = System.Array.IndexOf(music, f.Name) >= 0;
            f.SetValue(soundManager, Audio(sound, f.Name, isMusic ? 60f : 1f, isMusic));
        }

        Obj("LanguageManager").AddComponent<LanguageManager>();

        FontManager fonts = Obj("FontManager").AddComponent<FontManager>();
        fonts.normalFonts = Fonts("Normal");
        fonts.thaiFonts = Fonts("Thai");
        fonts.chineseFonts = Fonts("Chinese");

        Obj("AssetsController", null, "AssetsController").AddComponent<AssetsController>();
        Obj("BannerAndInterstital").AddComponent<BannerAndInterstital>();
        Obj("RewardVideoManager").AddComponent<RewardVideoManager>();
    }

    static Font[] Fonts(string kind)
    {
        // Six fonts per kind, named from the kind and a number from 1 to 6; for example, "Thai"
        // gives ThaiFont1 to ThaiFont6.
        Font[] fonts = new Font[6];
        for (int i = 0; i < fonts.Length; i++) fonts[i] = new Font(kind + "Font" + (i + 1));
        return fonts;
    }
}
