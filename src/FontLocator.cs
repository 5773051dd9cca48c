/*
 * Picks a font family for the UI and remembers its name in a static field. ResolveFont returns a
 * stored name at once; otherwise it probes candidate family names in a fixed order with
 * IsFontInstalled, stores the first one that is installed, and falls back to a final name without
 * checking. SymbolPadForm calls it once per symbol button, so the stored name spares later calls
 * from enumerating the installed fonts again.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

public class FontLocator
{
    static String fontFaceName = StringDecoder.Decode("");

    /// <summary>
    /// Enumerates every installed family on each call and compares the neutral-language name from
    /// GetName(0) using string ==, which is ordinal and case-sensitive, so a name with different
    /// casing is reported as not installed.
    /// </summary>
    public static bool IsFontInstalled(String fontFace)
    {
        FontFamily[] families = FontFamily.Families;
        foreach (FontFamily family in families)
            if (family.GetName(0) == fontFace)
                return true;
        return false;
    }

    /// <summary>
    /// ResolveFont uses a name stored here without checking that it is installed, and the
    /// FontFamily constructor throws ArgumentException for an unknown family.
    /// </summary>
    public static void SetFontName(String name)
    {
        fontFaceName = name;
    }

    public static FontFamily ResolveFont()
    {
        // Any non-empty stored name skips all of the probing below.
        if (fontFaceName.Length > 0)
            return new FontFamily(fontFaceName);

        if (IsFontInstalled(StringDecoder.Decode("")))
        {
            fontFaceName = StringDecoder.Decode("");
            return new FontFamily(StringDecoder.Decode(""));
        }

        if (IsFontInstalled(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ")))
        {
            fontFaceName = StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ");
            return new FontFamily(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒳᓑᓎᓗᓐᒱᓎᓒ"));
        }

        if (IsFontInstalled(StringDecoder.Decode("")))
        {
            fontFaceName = StringDecoder.Decode("");
            return new FontFamily(StringDecoder.Decode(""));
        }

        if (IsFontInstalled(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᓂᓊᒱᓎᓒ")))
        {
            fontFaceName = StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᓂᓊᒱᓎᓒ");
            return new FontFamily(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᓂᓊᒱᓎᓒ"));
        }

        if (IsFontInstalled(StringDecoder.Decode("醙穷꼽")))
        {
            fontFaceName = StringDecoder.Decode("醙穷꼽");
            return new FontFamily(StringDecoder.Decode("醙穷꼽"));
        }

        if (IsFontInstalled(StringDecoder.Decode("稙醙穷꼽")))
        {
            fontFaceName = StringDecoder.Decode("稙醙穷꼽");
            return new FontFamily(StringDecoder.Decode("稙醙穷꼽"));
        }

        if (IsFontInstalled(StringDecoder.Decode("ᒶᓒᓗᓐᒵᓒᒾ")))
        {
            fontFaceName = StringDecoder.Decode("ᒶᓒᓗᓐᒵᓒᒾ");
            return new FontFamily(StringDecoder.Decode("ᒶᓒᓗᓐᒵᓒᒾ"));
        }

        if (IsFontInstalled(StringDecoder.Decode("ᒼᓒᓖᒱᓎᓒ")))
        {
            fontFaceName = StringDecoder.Decode("ᒼᓒᓖᒱᓎᓒ");
            return new FontFamily(StringDecoder.Decode("ᒼᓒᓖᒱᓎᓒ"));
        }

        if (IsFontInstalled(StringDecoder.Decode("ᒼᓒᓖᒼᓞᓗ")))
        {
            fontFaceName = StringDecoder.Decode("ᒼᓒᓖᒼᓞᓗ");
            return new FontFamily(StringDecoder.Decode("ᒼᓒᓖᒼᓞᓗ"));
        }

        if (IsFontInstalled(StringDecoder.Decode("ᒪᓛᓒᓊᓕᒉᒾᓗᓒᓌᓘᓍᓎᒉᒶᒼ")))
        {
            fontFaceName = StringDecoder.Decode("ᒪᓛᓒᓊᓕᒉᒾᓗᓒᓌᓘᓍᓎᒉᒶᒼ");
            return new FontFamily(StringDecoder.Decode("ᒪᓛᓒᓊᓕᒉᒾᓗᓒᓌᓘᓍᓎᒉᒶᒼ"));
        }
        // Reached only when no candidate matched; this family is stored and returned without an
        // installed check.
        fontFaceName = StringDecoder.Decode("ᒪᓛᓒᓊᓕ");
        return new FontFamily(StringDecoder.Decode("ᒪᓛᓒᓊᓕ"));
    }
}
