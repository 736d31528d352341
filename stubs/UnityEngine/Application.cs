// Stand-in for Unity's Application: data folders, OpenURL, Quit, systemLanguage from the machine's culture (engine not available here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
        Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
        Greek = 16, Hebrew = 17, Hungarian = 18, Hugarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22,
        Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29,
        Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36,
        Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }

    public static class Application
    {
        static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            { "af", SystemLanguage.Afrikaans }, { "ar", SystemLanguage.Arabic }, { "eu", SystemLanguage.Basque },
            { "be", SystemLanguage.Belarusian }, { "bg", SystemLanguage.Bulgarian }, { "ca", SystemLanguage.Catalan },
            { "zh", SystemLanguage.Chinese }, { "cs", SystemLanguage.Czech }, { "da", SystemLanguage.Danish },
            { "nl", SystemLanguage.Dutch }, { "en", SystemLanguage.English }, { "et", SystemLanguage.Estonian },
            { "fo", SystemLanguage.Faroese }, { "fi", SystemLanguage.Finnish }, { "fr", SystemLanguage.French },
            { "de", SystemLanguage.German }, { "el", SystemLanguage.Greek }, { "he", SystemLanguage.Hebrew },
            { "iw", SystemLanguage.Hebrew }, { "hu", SystemLanguage.Hungarian }, { "is", SystemLanguage.Icelandic },
            { "id", SystemLanguage.Indonesian }, { "in", SystemLanguage.Indonesian }, { "it", SystemLanguage.Italian },
            { "ja", SystemLanguage.Japanese }, { "ko", SystemLanguage.Korean }, { "lv", SystemLanguage.Latvian },
            { "lt", SystemLanguage.Lithuanian }, { "nb", SystemLanguage.Norwegian }, { "nn", SystemLanguage.Norwegian },
            { "no", SystemLanguage.Norwegian }, { "pl", SystemLanguage.Polish }, { "pt", SystemLanguage.Portuguese },
            { "ro", SystemLanguage.Romanian }, { "ru", SystemLanguage.Russian }, { "sr", SystemLanguage.SerboCroatian },
            { "hr", SystemLanguage.SerboCroatian }, { "bs", SystemLanguage.SerboCroatian }, { "sh", SystemLanguage.SerboCroatian },
            { "sk", SystemLanguage.Slovak }, { "sl", SystemLanguage.Slovenian }, { "es", SystemLanguage.Spanish },
            { "sv", SystemLanguage.Swedish }, { "th", SystemLanguage.Thai }, { "tr", SystemLanguage.Turkish },
            { "uk", SystemLanguage.Ukrainian }, { "vi", SystemLanguage.Vietnamese }
        };

        // Harness: every address given to OpenURL, in order.
        public static readonly List<string> openedUrls = new List<string>();

        // <data> is $GAME_DATA_DIR (read at each call), else <temp>/hidden-object-game.
        static string DataDir
        {
            get
            {
                // The data folder comes from GAME_DATA_DIR or the temp folder and is read on every
                // access, whereas Unity's data paths are set by the platform and the product.
                string d = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                return string.IsNullOrEmpty(d) ? Path.Combine(Path.GetTempPath(), "hidden-object-game") : d;
            }
        }
        static string Folder(string name) { string p = Path.Combine(DataDir, name); Directory.CreateDirectory(p); return p; }

        public static string persistentDataPath { get { return Folder("persistent"); } }
        public static string temporaryCachePath { get { return Folder("cache"); } }

        // From the current UI culture's language; English when unknown (or the invariant culture).
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage l;
                // A language missing from the table gives English here, whereas Unity gives
                // SystemLanguage.Unknown.
                return languages.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, out l) ? l : SystemLanguage.English;
            }
        }

        public static void OpenURL(string url)
        {
            // The address is only recorded and printed here, whereas Unity hands it to the
            // platform to open.
            openedUrls.Add(url);
            Console.WriteLine("OpenURL: " + url);
        }

        /// <summary>
        /// Only a flag is set here, whereas Unity's Quit closes the running player.
        /// </summary>
        public static void Quit() { PlayerLoop.QuitRequested = true; }
    }
}
