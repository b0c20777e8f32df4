using System.Reflection;
using System.Text;

class Module1
{
    public static string SERT(string text, int key)
    {
        // Returns null when called from another assembly.
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
            return null;

        var result = new StringBuilder();
        var source = text;
        for (var index = 0; index < source.Length; index++)
        {
            var ch = source[index];
            // The char cast keeps only the low 16 bits of key.
            result.Append((char)(ch ^ key));
        }

        return result.ToString();
    }
}
