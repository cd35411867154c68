/// <summary>
/// Computes a 32-bit FNV-1a hash of a string one UTF-16 char at a time, and returns two fixed
/// strings.
/// </summary>
internal sealed class FnvHasher
{
    /// <summary>
    /// 计算字符串哈希值<br />
    /// Calculate string hash value
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    internal static uint ComputeStringHash(string s)
    {
        uint num = 0;
        // Null hashes to 0, while an empty string skips the loop and yields the offset basis
        // 2166136261.
        if (s != null)
        {
            num = 2166136261u;
            int i = 0;
            while (i < s.Length)
            {
                num = (s[i] ^ num) * 16777619;
                i++;
            }
        }

        return num;
    }

    public static string GetFirstText() => "bd242305c0f2b29bab6901fa1b25d3db";

    public static string GetSecondText() => "ba56a8828087d56878cab37fb608aa06";
}
