namespace NorleRio
{
    /// <summary>
    /// The store's own keys in the program's config file; a missing key is written with an
    /// empty value.
    /// </summary>
    public class MyAppSettings
    {
        public static MyAppSettings Other = new MyAppSettings();

        public string StoreNo;
        public string ConnectPath;

        public MyAppSettings()
        {
            AppSettings settings = new AppSettings(MessLog.ProgramFile());
            StoreNo = settings.GetKeyDefault("StoreNo", string.Empty);
            ConnectPath = settings.GetKeyDefault("ConnectPath", string.Empty);
        }
    }
}
