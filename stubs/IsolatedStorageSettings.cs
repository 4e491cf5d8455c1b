// Stand-in for the phone's System.IO.IsolatedStorage.IsolatedStorageSettings, so that
// src/Classes builds and runs off the phone. The application's settings live in a file in .NET's
// real isolated storage for this application: Save writes them there, and they are read back
// when ApplicationSettings is first used.
using System.Collections.Generic;
using System.Globalization;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private const string FileName = "ApplicationSettings.txt";

        private static IsolatedStorageSettings _applicationSettings;

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                if (_applicationSettings == null)
                {
                    _applicationSettings = Load();
                }
                return _applicationSettings;
            }
        }

        public object this[string key]
        {
            get { return _values[key]; }
            set { _values[key] = value; }
        }

        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        public void Add(string key, object value)
        {
            _values.Add(key, value);
        }

        /// <summary>
        /// Writes one line a value: its key, its type and its invariant text, separated by tabs.
        /// </summary>
        public void Save()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (StreamWriter writer = new StreamWriter(store.CreateFile(FileName)))
            {
                foreach (KeyValuePair<string, object> pair in _values)
                {
                    writer.WriteLine("{0}\t{1}\t{2}", pair.Key, pair.Value.GetType().FullName,
                        Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
                }
            }
        }

        private static IsolatedStorageSettings Load()
        {
            IsolatedStorageSettings settings = new IsolatedStorageSettings();
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(FileName))
                {
                    using (StreamReader reader = new StreamReader(store.OpenFile(FileName, FileMode.Open)))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] parts = line.Split('\t');
                            settings._values[parts[0]] = Convert.ChangeType(parts[2], Type.GetType(parts[1]), CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            return settings;
        }
    }
}
