/*
 * Reads and writes the appSettings entries of an executable's configuration file, which the
 * constructor opens once and every method then shares. Lookups return null when a key is absent or
 * reading fails. Writes go through AddKey or ChangeKey, which save the whole file after each
 * change and silently swallow any error.
 */
using System.Configuration;


namespace NorleRio
{
	public class AppSettings
	{
		Configuration oConfiguration;
        AppSettingsSection oSection;

        public AppSettings(string path)
		{	
			oConfiguration = ConfigurationManager.OpenExeConfiguration(path);
			if(oConfiguration != null) oSection = oConfiguration.AppSettings;	
		}

        public AppSettings()
        {
            oConfiguration = ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
            if (oConfiguration != null) oSection = oConfiguration.AppSettings;
        }

        /// <summary>
        /// A missing key leaves no entry to read Value from, so the exception is caught and turned
        /// into null.
        /// </summary>
        public string GetKey(string Key)
        {
            string str = "";
            try
            {
                str = oSection.Settings[Key].Value;
            }
            catch
            {
                str = null;
            }
            return str;
        }

		public string GetKeyDefault(string Key, string Default)
		{
            string str = "";
			try
			{
				str = oSection.Settings[Key].Value;
			}
			catch
			{
				str = null;
			}

			// An absent key is written with the default so later reads find it.
			if(str == null)
			{
				AddKey(Key, Default);
				str = Default;
			}

			return str;
		}

		public void AddKey(string Key, string Value)
		{
			try 
			{
				if(GetKey(Key) == null)
				{
					oSection.Settings.Add(Key, Value);
					oConfiguration.Save();
				}

				else
					ChangeKey(Key, Value);
			}catch{}
		}

		public void ChangeKey(string Key, string Value)
		{
			try 
			{
				if(GetKey(Key) != null)
					oSection.Settings[Key].Value = Value;
				else
					oSection.Settings.Add(Key, Value);

				oConfiguration.Save();
			}catch{}
		} 
	}
}
