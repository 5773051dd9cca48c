/// <summary>
/// Subtracts 5225 from each UTF-16 code unit, working from the last character to the first, and
/// returns the interned string.
/// </summary>
internal static class StringDecoder
{
    internal static string Decode(string text)
    {
        char[] array = text.ToCharArray();
        char[] array2 = array;
        int i;
        for (i = array.Length; i > 0; array[i] = (char)(array2[i] - 5225))
        {
            i--;
        }
        return string.Intern(new string(array));
    }
}
