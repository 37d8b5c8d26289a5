/*
 * Plain mutable record for one configuration entry, holding a name, a type, an integer length and
 * a description, all settable after the empty constructor.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using Path = System.IO.Path;

namespace BelraRel
{
    public class DataTransmissionConfig
    {
        // configuration file entrys
        public String Name { get; set; }
        public String Type { get; set; }
        public int Lenght { get; set; }
        public String Description { get; set; }

        public DataTransmissionConfig() { }
    }
}
