using System;
using System.IO;
using System.Reflection;

namespace SylaVex.Assets;

public static class AssetProvider
{
    private static readonly Assembly ResourceAssembly = typeof(AssetProvider).Assembly;
    /// <summary>
    /// Read once when the type initializes; the assembly's embedded resource list cannot change
    /// afterwards.
    /// </summary>
    private static readonly string[] ResourceNames = ResourceAssembly.GetManifestResourceNames();

    public static Stream? Open(string fileName)
    {
        if (string.IsNullOrWhiteSpace(fileName))
            return null;

        // Strips directories, so "img/logo.png" becomes "logo.png"; input ending in a separator
        // leaves nothing.
        string leaf = Path.GetFileName(fileName.Trim());
        if (leaf.Length == 0)
            return null;

        // The leading dot makes "logo.png" match "SylaVex.Assets.logo.png" but not "biglogo.png";
        // the first match in manifest order wins.
        string suffix = "." + leaf;
        for (int i = 0; i < ResourceNames.Length; i++)
        {
            string name = ResourceNames[i];
            if (!string.Equals(name, leaf, StringComparison.OrdinalIgnoreCase) &&
                !name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            Stream? stream = ResourceAssembly.GetManifestResourceStream(name);
            if (stream != null)
                return stream;
        }

        return null;
    }

    /// <summary>
    /// Returns a copy so callers cannot alter the cached list.
    /// </summary>
    public static string[] GetResourceNames() => (string[])ResourceNames.Clone();
}
