/*
 * Tests the static helpers: the font lookup and chosen-name setting, the bitness-dependent
 * string-table link, and the bounds of the drawn shape paths. The assembly attribute turns off
 * parallel runs for every test class, because the tests share static state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HelperTests
{
    [Fact]
    public void FontLocatorFindsInstalledFamiliesAndKeepsTheChosenName()
    {
        // Takes the first installed family, so the positive check holds on any machine with at
        // least one font.
        string installed = FontFamily.Families[0].GetName(0);
        Assert.True(FontLocator.IsFontInstalled(installed));
        Assert.False(FontLocator.IsFontInstalled("No Such Family 0815"));

        FontLocator.SetFontName(installed);
        try
        {
            Assert.Equal(installed, FontLocator.ResolveFont().Name);
        }
        finally
        {
            // The chosen name is static, so it is reset in finally even when the assertion fails.
            FontLocator.SetFontName("");
        }
    }

    [Fact]
    public void StringTableLinkFollowsProcessBitness()
    {
        string bits64 = StringDecoder.Decode("ᓀᒟᒝ");
        string bits32 = StringDecoder.Decode("ᓀᒜᒛ");
        string link = StringTable.CreateRandomId;
        // The link must hold the part that matches this process's bitness and not the other one.
        Assert.Contains(ConfigHelper.Is64BitProcess() ? bits64 : bits32, link);
        Assert.DoesNotContain(ConfigHelper.Is64BitProcess() ? bits32 : bits64, link);
    }

    [Fact]
    public void ArrowPathsFillTheBoxTheyAreAskedFor()
    {
        var box = new RectangleF(10f, 20f, 40f, 30f);
        foreach (GraphicsPath path in new[] {
            ArrowPaths.CreateRoundedRectPath(10f, 20f, 40f, 30f, 4f),
            ArrowPaths.CreateTabPath(10f, 20f, 40f, 30f, 4f),
            ArrowPaths.CreateCrossPath(10f, 20f, 40f, 30f, 4f) })
        {
            // Each of these paths, given x, y, width and height, must span exactly that box, here
            // 10,20 to 50,50.
            Assert.Equal(box, path.GetBounds());
        }
        // Triangles take x, y and one size and fill a size-by-size square, so 12,6 with 8 gives
        // 12,6 to 20,14.
        Assert.Equal(new RectangleF(12f, 6f, 8f, 8f), ArrowPaths.CreateUpTrianglePath(12f, 6f, 8f).GetBounds());
        Assert.Equal(new RectangleF(12f, 6f, 8f, 8f), ArrowPaths.CreateDownTrianglePath(12f, 6f, 8f).GetBounds());
    }
}
