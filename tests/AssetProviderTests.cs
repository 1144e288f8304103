/*
 * Checks that AssetProvider finds embedded files by path or full resource name, gives null when
 * nothing matches, and returns name arrays that callers may change.
 */
using System;
using System.IO;
using SylaVex.Assets;
using Xunit;

public class AssetProviderTests
{
    private const string LogoName = "SylaVex.Assets.Images.logo.png";

    [Theory]
    [InlineData("img/LOGO.PNG")]
    [InlineData(LogoName)]
    public void OpenFindsBundledFile(string fileName)
    {
        using Stream? stream = AssetProvider.Open(fileName);
        // 0x89 is the first byte of the PNG signature.
        Assert.Equal(0x89, stream!.ReadByte());
    }

    [Theory]
    [InlineData(" ")]
    [InlineData("img/")]
    [InlineData("missing.png")]
    [InlineData("go.png")]
    public void OpenGivesNullWhenNothingMatches(string fileName) => Assert.Null(AssetProvider.Open(fileName));

    [Fact]
    public void GetResourceNamesReturnsCopy()
    {
        string[] names = AssetProvider.GetResourceNames();
        Assert.Contains(LogoName, names);
        // Clearing this array must not change what later calls return.
        Array.Clear(names);
        Assert.Contains(LogoName, AssetProvider.GetResourceNames());
    }
}
