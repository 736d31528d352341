// Stand-in for the ThaiFontAdjuster plugin: places Thai tone marks and upper/lower vowels for fonts without mark positioning.
using System.Text;

// Fonts without OpenType mark positioning draw every Thai mark at one height. Such fonts carry shifted and
// lowered copies of the marks in the Private Use Area (U+F700..U+F71A, the Windows/Mac Thai convention);
// Adjust picks them by context:
//  - after a consonant with a tall right ascender (ป ฝ ฟ ฬ), upper vowels and tone marks move left;
//  - a tone mark with no upper vowel under it drops to the upper-vowel height (left too after ป ฝ ฟ ฬ);
//  - lower vowels under ฎ ฏ (descenders) drop further down; ญ ฐ lose their descender above a lower vowel.
public static class ThaiFontAdjuster
{
    const char YoYing = '\u0E0D', ThoThan = '\u0E10', DoChada = '\u0E0E', ToPatak = '\u0E0F';
    const char SaraAm = '\u0E33';

    static bool IsThai(char c) { return c >= '\u0E00' && c <= '\u0E7F'; }
    static bool IsConsonant(char c) { return c >= '\u0E01' && c <= '\u0E2E'; }
    static bool IsAscender(char c) { return c == '\u0E1B' || c == '\u0E1D' || c == '\u0E1F' || c == '\u0E2C'; }
    static bool IsDescender(char c) { return c == DoChada || c == ToPatak; }
    static bool IsUpperVowel(char c) { return c == '\u0E31' || (c >= '\u0E34' && c <= '\u0E37') || c == '\u0E47' || c == '\u0E4D'; }
    static bool IsToneMark(char c) { return c >= '\u0E48' && c <= '\u0E4C'; }
    static bool IsLowerVowel(char c) { return c >= '\u0E38' && c <= '\u0E3A'; }

    static char UpperVowelLeft(char c)
    {
        switch (c)
        {
            case '\u0E31': return '\uF710';
            case '\u0E34': return '\uF701';
            case '\u0E35': return '\uF702';
            case '\u0E36': return '\uF703';
            case '\u0E37': return '\uF704';
            case '\u0E47': return '\uF712';
            case '\u0E4D': return '\uF711';
        }
        return c;
    }

    public static string Adjust(string text)
    {
        if (string.IsNullOrEmpty(text)) return text;
        bool thai = false;
        foreach (char c in text) if (IsThai(c)) { thai = true; break; }
        if (!thai) return text;

        StringBuilder sb = new StringBuilder(text.Length);
        char consonant = '\0';
        int consonantAt = -1;
        bool upperSeen = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (IsConsonant(c))
            {
                consonant = c;
                consonantAt = sb.Length;
                upperSeen = false;
                sb.Append(c);
            }
            else if (IsUpperVowel(c))
            {
                upperSeen = true;
                sb.Append(IsAscender(consonant) ? UpperVowelLeft(c) : c);
            }
            else if (IsToneMark(c))
            {
                int k = c - '\u0E48';
                bool high = upperSeen || (i + 1 < text.Length && text[i + 1] == SaraAm);
                if (high) sb.Append(IsAscender(consonant) ? (char)('\uF705' + k) : c);
                else sb.Append(IsAscender(consonant) ? (char)('\uF70A' + k) : (char)('\uF713' + k));
            }
            else if (IsLowerVowel(c))
            {
                if (IsDescender(consonant)) sb.Append((char)('\uF718' + (c - '\u0E38')));
                else
                {
                    if (consonant == YoYing && consonantAt >= 0) sb[consonantAt] = '\uF70F';
                    else if (consonant == ThoThan && consonantAt >= 0) sb[consonantAt] = '\uF700';
                    sb.Append(c);
                }
            }
            else
            {
                // Vowels that follow a consonant on the line (ะ า ำ ...) keep it as the base; anything else ends it.
                bool keepsBase = c == '\u0E30' || c == '\u0E32' || c == SaraAm || c == '\u0E45';
                if (!keepsBase && !(c >= '\u0E40' && c <= '\u0E44')) { consonant = '\0'; consonantAt = -1; upperSeen = false; }
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
