// Stand-in for the plug-in SDK's configuration store (not published): keeps T in a JSON file.
using System.IO;
using Newtonsoft.Json;

namespace Plugin.Sdk.Services
{
    public class BaseConfigurationService<T>
        where T : class, new()
    {
        private readonly string _path;

        public BaseConfigurationService(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Values the file leaves out keep T's defaults.
        /// </summary>
        public T Load()
        {
            var configuration = new T();
            if (File.Exists(_path))
                JsonConvert.PopulateObject(File.ReadAllText(_path), configuration);
            return configuration;
        }

        public void Save(T configuration)
        {
            File.WriteAllText(_path, JsonConvert.SerializeObject(configuration, Formatting.Indented));
        }
    }
}
