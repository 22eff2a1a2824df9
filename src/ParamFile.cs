using System.Collections.Generic;
using System.IO;

namespace PelriVel
{
    /// <summary>
    /// Settings kept as KEY=VALUE lines in a text file.
    /// </summary>
    class ParamFile
    {
        private string FilePath;
        private Dictionary<string, string> Values = new Dictionary<string, string>();

        /// <summary>
        /// Reads the file when it exists.
        /// </summary>
        public ParamFile(string FilePath)
        {
            this.FilePath = FilePath;
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int pos = line.IndexOf('=');
                    if (pos > 0)
                    {
                        Values[line.Substring(0, pos)] = line.Substring(pos + 1);
                    }
                }
            }
        }

        /// <summary>
        /// The saved value, or "" for a key that is not there.
        /// </summary>
        public string GetValue(string Key)
        {
            string value;
            return Values.TryGetValue(Key, out value) ? value : "";
        }

        /// <summary>
        /// Sets a key, adding it when new. The comment is not kept in plain KEY=VALUE lines.
        /// </summary>
        public void Update(string Key, object Value, string Comment)
        {
            Values[Key] = Value.ToString();
        }

        /// <summary>
        /// Writes every key back to the file.
        /// </summary>
        public void PutParamFile()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }
    }
}
