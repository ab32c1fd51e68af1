// Stand-in for the client configuration: working replacement. Reads a setting from the application's AppSettings, else from an environment variable.
using System;
using System.Configuration;

namespace BrariVan.Core.Configuration
{
    public interface IClientConfiguration
    {
        string GetValue(string key, string environmentVariable, string defaultValue);
    }

    public class ClientConfiguration : IClientConfiguration
    {
        public static readonly ClientConfiguration Current = new ClientConfiguration();

        // AppSettings[key], else the environment variable, else defaultValue.
        public string GetValue(string key, string environmentVariable, string defaultValue)
        {
            string value = null;
            try
            {
                value = ConfigurationManager.AppSettings[key];
            }
            catch (ConfigurationErrorsException)
            {
            }
            if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(environmentVariable))
            {
                value = Environment.GetEnvironmentVariable(environmentVariable);
            }
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
