/*
 * Holds plain data types and a dialog helper for a WPF app that also uses WinForms, which is why
 * the many type aliases pin ambiguous names to the WPF controls and to System.Drawing's Image. A
 * socket receive state keeps a fixed 2048-byte buffer, a second buffer of the same size and a
 * string builder for accumulated text. The user data record is marked serializable. The static
 * dialog helpers block until the user closes the dialog and hand back either a path or a fixed
 * sentinel string. The log record gathers one entry's text fields alongside file info and two
 * lists.
 */
using System;
using System.IO;
using System.Reflection;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Media.TextFormatting;
using System.Windows.Media.Media3D;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Net.Http;
using WinSCP;
using System.Runtime.Remoting.Channels;
using System.Windows.Threading;
using System.Text;
using System.Management;
using System.Windows.Shell;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using ListView = System.Windows.Controls.ListView;
using Orientation = System.Windows.Controls.Orientation;
using ListBox = System.Windows.Controls.ListBox;
using CheckBox = System.Windows.Controls.CheckBox;
using MessageBoxResult = System.Windows.MessageBoxResult;
using DataGrid = System.Windows.Controls.DataGrid;
using Grid = System.Windows.Controls.Grid;
using TreeView = System.Windows.Controls.TreeView;
using TreeViewItem = System.Windows.Controls.TreeViewItem;
using ToolBar = System.Windows.Controls.ToolBar;
using Separator = System.Windows.Controls.Separator;
using MenuItem = System.Windows.Controls.MenuItem;
using StatusBarItem = System.Windows.Controls.Primitives.StatusBarItem;
using Image = System.Drawing.Image;
[assembly: System.Reflection.AssemblyVersionAttribute("1.2.1.0")]
namespace BelraRel
{
    // State Object for receiving data from remote device.
    public class StateObject
    {
        // Client socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 2048;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
        //TEMP-BUFFER 
        public byte[] tempBuffer = new byte[BufferSize];
    }
    // User Data Class
    [Serializable()]
    class UserData
    {
        /// <summary>
        /// The class is marked Serializable, so runtime serializers write these properties' backing
        /// fields; renaming or retyping a property changes the stored shape and can break reading
        /// earlier data.
        /// </summary>
        public bool License { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset EndDate is DateTime.MinValue rather than null,
        /// unlike the string properties here.
        /// </summary>
        public DateTime EndDate { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// An unset UseCount is 0.
        /// </summary>
        public int UseCount { get; set; }
        public string UserDataPath { get; set; }
        public string LoggingPath { get; set; }
        public string UniqueID { get; set; }
        public string EMail { get; set; }
    }

    /// <summary>
    /// Each method returns the chosen path, or the literal "nothing selected" when the user
    /// cancels; callers must compare against that exact string, since neither null nor empty is
    /// used.
    /// </summary>
    public static class FileDialog
    {
        public static string Open(string title, string filter)
        {
            // FilterIndex is 1-based, so 2 preselects the second description/pattern pair in the
            // filter string; the start folder is the roaming application data folder plus a fixed
            // subfolder.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = filter,
                FilterIndex = 2,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UR Log Viewer\\Data",
                Title = title
            };
            // ShowDialog returns a nullable bool, so both false and null fall through to the
            // sentinel.
            if (openFileDialog.ShowDialog() == true)
            {
                return openFileDialog.FileName;
            }
            return "nothing selected";
        }
        /// <summary>
        /// No InitialDirectory is set here, so the dialog chooses its own starting folder; name
        /// only prefills the file name box.
        /// </summary>
        public static string Save(string title, string filter, string name = "")
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                FileName = name,
                Filter = filter,
                Title = title
            };
            if (saveFileDialog.ShowDialog() == true)
            {
                return saveFileDialog.FileName;
            }
            return "nothing selected";
        }
        /// <summary>
        /// Uses the WinForms folder picker, hence the WinForms DialogResult rather than a nullable
        /// bool.
        /// </summary>
        public static string BrowserDialog(string title)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.Description = title;
            DialogResult result = fbd.ShowDialog();

            // Any result other than OK, such as Cancel, yields the sentinel string.
            if (result == DialogResult.OK)
            {
                return fbd.SelectedPath;
            }
            else
                return "nothing selected";
        }
    }
    /// <summary>
    /// One log entry as a row of text fields; only Fileinfo and the two lists are not strings.
    /// </summary>
    public class LogData
    {
        public string SLR_SW { get; set; }
        public string Timestamp { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string ErrorSource { get; set; }
        public string ErrorCode { get; set; }
        public string SafetyMode { get; set; }
        public string ErrorCategory { get; set; }
        public string ErrorCategoryPicture { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public string ExtraData { get; set; }
        public string Details { get; set; }
        public string Group { get; set; }
        public FileInfo Fileinfo { get; set; }
        public List<DataTransmissionConfig> flightrecordConf { get; set; }
        public List<FlightrecordData> flightrecordData { get; set; }
    }
}
