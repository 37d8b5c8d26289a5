using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using Path = System.IO.Path;

namespace BelraRel
{
    /// <summary>
    /// Holds one controller error entry: its name, description, explanation and fix, plus an
    /// optional link to a parent entry.
    /// </summary>
    public class ErrorCode
    {
        public string Name { get; set; }                    // error name (same as used by UR)
        public string Description { get; set; }             // description (same as used by UR)
        public string Explanation { get; set; }             // further explanation by UR
        public string Fix { get; set; }                     // fix solution
        /// <summary>
        /// May stay null. Nothing here checks for cycles, so code walking up the Parent chain must
        /// guard against loops itself.
        /// </summary>
        private ErrorCode parent;                           // parent error code
        /// <summary>
        /// Reads and writes the parent field directly, with no checks.
        /// </summary>
        public ErrorCode Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        public ErrorCode() { }

        
    }
}
