/*
 * Checks that the service's config supplies the store keys, and that AppSettings reads, writes and
 * saves keys in the config file beside a given program path.
 */
using System.IO;
using NorleRio;
using Xunit;

public class AppSettingsTests
{
    [Fact]
    public void ServiceReadsTheStoreKeys()
    {
        Assert.Equal("1042", MyAppSettings.Other.StoreNo);
        Assert.Equal("", MyAppSettings.Other.ConnectPath);
    }

    [Fact]
    public void KeysAreReadWrittenAndAMissingOneIsSaved()
    {
        // AppSettings is pointed at a program path and uses that path plus ".config", so an empty
        // file named Other.exe gets a copy of the service's config.
        string program = Path.Combine(StoreDatabase.Folder, "Other.exe");
        File.WriteAllText(program, "");
        File.Copy(Path.Combine(StoreDatabase.Folder, "CommService.exe.config"), program + ".config", true);

        AppSettings settings = new AppSettings(program);
        Assert.Null(settings.GetKey("Printer"));
        // GetKeyDefault on a missing key writes the default as well, so the reread below finds
        // "LPT1"; ChangeKey to 77 and then AddKey on the same key leave 78.
        Assert.Equal("LPT1", settings.GetKeyDefault("Printer", "LPT1"));
        settings.ChangeKey("StoreNo", "77");
        settings.AddKey("StoreNo", "78");

        AppSettings reread = new AppSettings(program);
        Assert.Equal("LPT1", reread.GetKey("Printer"));
        Assert.Equal("78", reread.GetKeyDefault("StoreNo", "0"));
    }
}
