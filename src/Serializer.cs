using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;

namespace BelraRel
{
    /// <summary>
    /// Saves and loads objects in binary form, and keeps the program's own log: a list of
    /// time-stamped lines stored at SerializePath.
    /// </summary>
    public static class Serializer
    {
        public static string SerializePath { get; set; }

        private static ObservableCollection<String> logEntries = new ObservableCollection<String>();
        private static readonly object logLock = new object();

        public static void Serialize(object data, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (FileStream stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, data);
            }
        }

        /// <summary>
        /// Returns null for a missing or unreadable file. With log set, the loaded list becomes
        /// the program's log, which AddLogEntry extends.
        /// </summary>
        public static object Deserialize(string path, bool log = false)
        {
            object data = null;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    data = new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception)
            {
                data = null;
            }
            if (log)
            {
                lock (logLock)
                {
                    logEntries = data as ObservableCollection<String> ?? new ObservableCollection<String>();
                }
            }
            return data;
        }

        /// <summary>
        /// Adds a time-stamped line to the program's log and saves the log; safe from any thread.
        /// </summary>
        public static void AddLogEntry(string text)
        {
            lock (logLock)
            {
                logEntries.Add(String.Format("{0:yyyy-MM-dd HH:mm:ss.fff}: {1}", DateTime.Now, text));
                if (!String.IsNullOrEmpty(SerializePath))
                {
                    try
                    {
                        Serialize(logEntries, SerializePath);
                    }
                    catch (Exception)
                    {
                        // The log is kept in memory when its file cannot be written.
                    }
                }
            }
        }

        public static LanguageObject XMLDeserialize(XmlReader reader)
        {
            return (LanguageObject)new XmlSerializer(typeof(LanguageObject)).Deserialize(reader);
        }
    }
}
