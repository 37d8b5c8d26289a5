/*
 * Turns robot log exports into LogData rows for observable collections, and writes recorded
 * realtime data back out as CSV. Read parses " :: "-separated log lines and fills missing
 * descriptions from an error table, which it loads once from an embedded XML resource named by
 * ErrorCodesPath. It then puts the line's extra data in place of placeholders and posts a count
 * summary to the status list. Zip archives are opened through Unzip, which extracts a named entry
 * as a temp_ file beside the archive; ReadSummary and GetFlightrecordsAsLogEntry read those copies
 * and delete them afterwards. ReadCSV maps each column of a realtime recording onto a
 * FlightrecordData by name, from a header line or from a built-in layout picked by field count,
 * and records the column families in LogData.flightrecordConf. WirteCSV walks that family list to
 * write header and rows, and both use the shared "en" culture, so written numbers parse back the
 * same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Xml.Linq;

namespace BelraRel
{
    /// <summary>
    /// Keeps the loaded error table between calls, so one instance can parse many logs with a
    /// single XML read. Read, ReadErrorXML and InsertErrorDescription share ErrorCodeList, and
    /// ReadCSV and WirteCSV share the culture field. Unzip is static and needs no instance.
    /// </summary>
    public class FileHandling
    {
        /// <summary>
        /// Backing value for ErrorCodesPath. It is a manifest resource name in the executing
        /// assembly, passed to GetManifestResourceStream, not a path on disk.
        /// </summary>
        private string errorCodesPath;
        /// <summary>
        /// Error table in XML document order. Null means not loaded yet: Read loads it on demand,
        /// and the ErrorCodesPath setter sets it back to null so that the next Read reloads from
        /// the new resource.
        /// </summary>
        private List<ErrorCode> ErrorCodeList;
        /// <summary>
        /// Set this before the first Read or ReadErrorXML call. While it is null,
        /// GetManifestResourceStream has no name to look up and throws, so no table can be loaded.
        /// </summary>
        public string ErrorCodesPath
        {
            get { return errorCodesPath; }
            set
            {
                // Strings compare by value here, so assigning the same name again keeps the cached
                // table; only a different name drops it.
                if(errorCodesPath != value)
                {
                    errorCodesPath = value;
                    ErrorCodeList = null;
                }
            }
        }

        /// <summary>
        /// Reads the File and parse the logLines
        /// </summary>
        /// <returns></returns>
        public async Task Read(string path, ObservableCollection<LogData> logFile, ObservableCollection<StatusItem> LogViewer_StatusItems)
        {
            // Per-category counters for the closing status line: index 0 gathers debug and info, 1
            // warnings, and 2 violations and faults, as GetErrorCategory increments them. A
            // category code that GetErrorCategory doesn't know is counted nowhere.
            int[] errors = new int[3];
            // The separator includes the spaces around the colons. StringSplitOptions.None below
            // keeps empty fields, so a blank field still holds its slot and the field count stays
            // reliable for picking the layout.
            string[] separator = new string[] { " :: " };

            // Latest "Log start" line seen, and each entry is tagged with it. Entries before the
            // first start marker get an empty group. An end marker does not reset it, so lines
            // after an end marker keep the previous block's group.
            string group = "";

            // The table is loaded lazily, once per resource name. ReadErrorXML leaves a non-null
            // list even when the resource has no elements, so an empty table is not read again on
            // every call.
            if (ErrorCodeList == null)
            {
                // Loaded before the log file is opened, so a bad resource name throws before any
                // entry is added to the collection.
                ReadErrorXML();
            }

            // UTF-8 is the default, but the true argument lets a byte-order mark select another
            // Unicode encoding; 4096 is the buffer size.
            using (StreamReader file = new StreamReader(path, Encoding.UTF8, true, 4096))
            {
                // EndOfStream is tested before every read, so the line read inside the loop is
                // never null and needs no null check.
                while (!file.EndOfStream)
                {
                    // Each line read is awaited, so the method yields whenever a read has to wait
                    // on the file.
                    var line = await file.ReadLineAsync();

                    // Marker lines are matched by their start only and compared with the invariant
                    // culture. A start marker becomes the group, and an end marker falls into an
                    // empty branch, so neither turns into an entry.
                    if (line.StartsWith("******** Log start", StringComparison.InvariantCulture))
                    {
                        // The whole marker line, with anything after the stars, is kept as the
                        // group text.
                        group = line;
                    }
                    else if(line.StartsWith("******** Log end", StringComparison.InvariantCulture))
                    {

                    }
                    else if (!string.IsNullOrEmpty(line))
                    {
                        string[] fields;
                        LogData entry;

                        // Example: "a :: b ::  :: c" splits into four fields, with an empty third
                        // field rather than a missing one, so the layout test below still sees the
                        // right count.
                        fields = line.Split(separator, StringSplitOptions.None);
                        entry = new LogData();

                        try
                        {
                            // Eight fields is the layout without the SLR_SW and safety mode
                            // columns; both of those get "-" in this branch.
                            if (fields.Length == 8)
                            {
                                entry.SLR_SW = "-";
                                // Only Timestamp is trimmed among the copied text fields.
                                // ErrorCode keeps any surrounding spaces, and those would make the
                                // exact code comparisons further down fail.
                                entry.Timestamp = fields[0].Trim();
                                // Field 1 holds date and time in one string. Its first ten
                                // characters become Date, and everything from index 11 on becomes
                                // Time, skipping the one separator character at index 10. A field
                                // shorter than ten characters throws ArgumentOutOfRangeException,
                                // which the catch below logs before skipping the line.
                                entry.Date = fields[1].Substring(0, 10);
                                entry.Time = fields[1].Substring(11);
                                // GetErrorSource trims the field itself, so spaces left over from
                                // the split don't matter here.
                                entry.ErrorSource = GetErrorSource(fields[2]);
                                entry.ErrorCode = fields[3];
                                // With "-" here, a C0A0:5 line in this layout is described as a
                                // change to "none", since GetSafeMode only knows "1" to "14".
                                entry.SafetyMode = "-";
                                // This call sets ErrorCategory and the picture on entry, and it
                                // also increments the shared counters.
                                errors = GetErrorCategory(fields[4], entry, errors);
                                entry.Description = fields[5];
                                entry.Title = fields[6];
                                // ExtraData is the value later put in place of every placeholder
                                // token found in Description.
                                entry.ExtraData = fields[7];
                            }
                            else if (fields.Length == 10)
                            {
                                // Ten fields add SLR_SW in front and SafetyMode after the error
                                // code. Every other field moves one or two places right but is
                                // handled as in the eight-field branch.
                                entry.SLR_SW = fields[0];
                                entry.Timestamp = fields[1].Trim();
                                entry.Date = fields[2].Substring(0, 10);
                                entry.Time = fields[2].Substring(11);
                                entry.ErrorSource = GetErrorSource(fields[3]);
                                entry.ErrorCode = fields[4];
                                // SafetyMode is copied untrimmed and is only read again by
                                // GetSafeMode, for code C0A0:5.
                                entry.SafetyMode = fields[5];
                                errors = GetErrorCategory(fields[6], entry, errors);
                                entry.Description = fields[7];
                                entry.Title = fields[8];
                                entry.ExtraData = fields[9];
                            }
                            else
                            {
                                // Any other field count, including the single field of a line
                                // without separators, drops the line silently: no entry, no
                                // counter and no log message.
                                continue;
                            }

                            // Only an empty description field is filled from the error table, so
                            // text carried by the log line itself always wins over the table.
                            if (string.IsNullOrEmpty(entry.Description))
                            {
                                // InsertErrorDescription changes and returns the same object. When
                                // no table name matches, Description stays empty and the
                                // placeholder steps below find nothing to replace.
                                entry = InsertErrorDescription(entry);
                            }

                            // These two codes get fixed text after the table lookup, so they
                            // override any table description. The comparisons are exact: "C0A0:5 "
                            // with a trailing space does not match.
                            if (string.Equals(entry.ErrorCode, "C0A0:5", StringComparison.InvariantCulture))
                            {
                                // Example: a ten-field line with SafetyMode "3" gets "Safety Mode
                                // changed to Protective Stop"; an unknown or untrimmed mode gives
                                // "none".
                                entry.Description = $"Safety Mode changed to {GetSafeMode(entry.SafetyMode)}";
                            }
                            else if (string.Equals(entry.ErrorCode, "C0A0:7", StringComparison.InvariantCulture))
                            {
                                // Appends the title to whatever description the line or the table
                                // gave. Description "X" with title "Y" becomes "X: Y", and an
                                // empty description gives ": Y".
                                entry.Description = $"{entry.Description}: {entry.Title}";
                            }

                            // Each placeholder token is replaced by the whole ExtraData string,
                            // unchanged and unformatted. Example: "Value {float} too high" with
                            // ExtraData "3.5" becomes "Value 3.5 too high". Replace changes every
                            // occurrence, so two {float} tokens both get the same value. The
                            // Contains test only skips work, since Replace without a match returns
                            // the text as it was.
                            if (entry.Description.Contains("{unsigned}"))
                            {
                                entry.Description = entry.Description.Replace("{unsigned}", entry.ExtraData);
                            }

                            // Tokens are handled one after another in this order. If ExtraData
                            // itself contains a token checked later, such as "{hex}", that
                            // inserted copy is replaced again in its own step.
                            if (entry.Description.Contains("{string}"))
                            {
                                entry.Description = entry.Description.Replace("{string}", entry.ExtraData);
                            }

                            if (entry.Description.Contains("{float}"))
                            {
                                entry.Description = entry.Description.Replace("{float}", entry.ExtraData);
                            }

                            if (entry.Description.Contains("{signed}"))
                            {
                                entry.Description = entry.Description.Replace("{signed}", entry.ExtraData);
                            }

                            if (entry.Description.Contains("{hex}"))
                            {
                                entry.Description = entry.Description.Replace("{hex}", entry.ExtraData);
                            }

                            // The suffixed float tokens get no numeric formatting either; the
                            // digits in their names have no effect on what is inserted.
                            if (entry.Description.Contains("{float_5_5}"))
                            {
                                entry.Description = entry.Description.Replace("{float_5_5}", entry.ExtraData);
                            }

                            if (entry.Description.Contains("{float_2_8}"))
                            {
                                entry.Description = entry.Description.Replace("{float_2_8}", entry.ExtraData);
                            }

                            if (entry.Description.Contains("{float_2_0}"))
                            {
                                entry.Description = entry.Description.Replace("{float_2_0}", entry.ExtraData);
                            }

                            // {data} is checked last. A description holding several different
                            // token kinds ends up with ExtraData in each of their places.
                            if (entry.Description.Contains("{data}"))
                            {
                                entry.Description = entry.Description.Replace("{data}", entry.ExtraData);
                            }

                            // Group is set only after every text step has succeeded. An exception
                            // above leaves the entry unadded, so no added entry lacks its group.
                            entry.Group = group;

                            // Entries are added one by one while the file is still being read, so
                            // observers of the collection see each row arrive rather than one
                            // batch at the end.
                            logFile.Add(entry);
                        }
                        catch (Exception ex)
                        {
                            // An exception from one line is logged, and only that line is lost.
                            // Counters that GetErrorCategory already raised for the line stay
                            // raised, so the summary can count a line that never reached the
                            // collection.
                            Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": " + ex.Message + ":");
                            continue;
                        }
                    }
                }
            }

            // Example: five entries in the collection with counters {2, 1, 2} give "5 Entries 2
            // Info. 1 Warning. 2 Error.". Count covers the whole collection, so entries it held
            // before this call are in the total, while the category counters cover only this file.
            LogViewer_StatusItems.Add(new StatusItem{ Notification = logFile.Count.ToString() + " Entries " + errors[0].ToString() + " Info. " + errors[1].ToString() + " Warning. " + errors[2].ToString() + " Error."});
        }

        /// <summary>
        /// Pulls summary.log out of the archive, reads three identifying lines from it and removes
        /// the extracted copy. The returned RobotData leaves fields unset for lines not found. All
        /// of them stay unset when the archive lacks the entry or can't be opened, and Unzip has
        /// then reported the damaged archive in the status list.
        /// </summary>
        public RobotData ReadSummary(FileInfo path, ObservableCollection<StatusItem> LogViewer_StatusItems)
        {
            var robotData = new RobotData();

            // Unzip extracts into the archive's own folder as temp_summary.log and returns that
            // path. It returns an empty string when no entry is named summary.log, and File.Exists
            // is false for the empty string.
            var file = Unzip(path.FullName, "summary.log", path.DirectoryName, LogViewer_StatusItems);
            if (File.Exists(file))
            {
                using (StreamReader log = new StreamReader(file))
                {
                    while (!log.EndOfStream)
                    {
                        // ReadLine can't return null here because EndOfStream was checked just
                        // before.
                        string line = log.ReadLine();

                        // The whole line is stored with its prefix, e.g. "Serial number: X" rather
                        // than "X". These StartsWith calls are culture-sensitive and
                        // case-sensitive. If a prefix appears twice, the later line wins.
                        if (line.StartsWith("Serial number:"))
                        {
                            robotData.Serialnumber = line;
                        }
                        else if (line.StartsWith("Version:"))
                        {
                            robotData.PolyscopeVersion = line;
                        }
                        else if (line.StartsWith("Current Program Name:"))
                        {
                            robotData.Programm = line;
                        }
                    }
                }
                // The delete comes after the using block has closed the reader, so the file is no
                // longer held open when it is removed.
                File.Delete(file);
            }

            return robotData;
        }

        /// <summary>
        /// Read Error codes from a xml file and set them in a list.
        /// </summary>
        public void ReadErrorXML()
        {
            ErrorCode errorCode;
            // A new list replaces the old one before loading, so ErrorCodeList is non-null from
            // here on. If loading throws partway, the list keeps the entries read so far, and Read
            // won't load again until ErrorCodesPath changes.
            ErrorCodeList = new List<ErrorCode>();
            // The resource is looked up in the assembly containing this class. An unknown name
            // makes GetManifestResourceStream return null, and the StreamReader constructor then
            // throws ArgumentNullException.
            StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(ErrorCodesPath));
            // Each direct child of the root element is one error code, named by its element name;
            // the root's own attributes are ignored.
            foreach (XElement element in XElement.Load(reader).Elements())
            {
                errorCode = new ErrorCode();
                // Element names are the keys that InsertErrorDescription compares with the part of
                // a log code before ':' and the part before the first 'A'.
                errorCode.Name = element.Name.ToString();
                // The description is the element's first attribute, whatever its name, so
                // attribute order in the XML matters. Literal backslash-n pairs become real line
                // breaks in all three texts. An element with no attributes, or without one of the
                // two named attributes, throws a NullReferenceException.
                errorCode.Description = element.FirstAttribute.Value.Replace(@"\n", "\n");
                errorCode.Explanation = element.Attribute("Explanation").Value.Replace(@"\n", "\n");
                errorCode.Fix = element.Attribute("Fix").Value.Replace(@"\n", "\n");
                // Parent is the earlier entry named by the text before the first 'A', so "C0A0"
                // gets the entry "C0". Find only searches entries already added, so a parent
                // listed after its child is not found and Parent stays null. A name starting with
                // 'A' looks for an empty name.
                if (errorCode.Name.Contains("A")) errorCode.Parent = ErrorCodeList.Find(x => x.Name.Equals(errorCode.Name.Split('A')[0], StringComparison.InvariantCulture));
                ErrorCodeList.Add(errorCode);
            }
            // The reader is closed only on this path; an exception in the loop skips this line.
            reader.Dispose();
        }

        /// <summary>
        /// Unzips a file at a specific path and returns the path of the uncompressed file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public static string Unzip(string path, string fileName, string destination, ObservableCollection<StatusItem> LogViewer_StatusItems)
        {
            // Return value when no entry matches: an empty string, for which the callers'
            // File.Exists checks are false.
            var file = "";
            
            try
            {
                // A missing file or an archive that isn't a readable zip throws here and is
                // handled by the catch below.
                using (ZipArchive archive = ZipFile.OpenRead(path))
                {
                    // entry.Name is the file name without any folder inside the archive. A
                    // matching file in any subfolder counts, and the first one in archive order is
                    // taken.
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (entry.Name == fileName)
                        {
                            // Example: destination "logs" and entry summary.log give the file
                            // temp_summary.log inside logs. The prefix keeps the extracted copy
                            // apart from a file of the same name already beside the archive.
                            file = Path.Combine(destination, "temp_" + entry.Name);                          

                            // Any earlier copy is removed first. ExtractToFile with overwrite true
                            // would replace it anyway, so this only matters when extraction then
                            // fails: no older copy is left for a caller's File.Exists to find.
                            if (File.Exists(file))
                            {
                                File.Delete(file);
                            }

                            entry.ExtractToFile(file, true);
                            // Returns on the first match, so later entries are not extracted, even
                            // in the supportfile.zip mode below.
                            return file;
                        }
                        else
                        {
                            // Passing "supportfile.zip" switches to extracting every other entry
                            // into destination under its own name, without the temp_ prefix and
                            // overwriting existing files. file then becomes destination itself, so
                            // the caller gets the folder path. If an entry named supportfile.zip
                            // exists, its temp_ path is returned at once and entries after it are
                            // not extracted.
                            if(fileName == "supportfile.zip")
                            {
                                var unzipPath = Path.Combine(destination, entry.Name);                             
                                entry.ExtractToFile(unzipPath, true);
                                file = destination;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, an unreadable archive or a failed extraction alike, is reported
                // as a damaged record with the archive path and is logged. The method then returns
                // whatever file held at that moment: empty before a match, the temp path of a
                // match that failed to extract, or destination in the supportfile.zip mode.
                LogViewer_StatusItems.Add(new StatusItem { Notification = ("The following flightrecord is damaged: " + path) });
                Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": " + ex.Message + ":");
            }

            // Reached without an early return: an empty string, or destination when the
            // supportfile.zip mode extracted something.
            return file;
        }

        /// <summary>
        /// Fills Description and Details from the error table. The code is compared twice: x is the
        /// part before ':', and y is the part before the first 'A'. For "C0A0:5", x is "C0A0" and y
        /// is "C0". An exact match on x returns at once with its parent's text, if it has a parent,
        /// and its own. A match on y only stores the parent text and keeps looking, so a later exact
        /// match still replaces it.
        /// If nothing matches, item is returned unchanged.
        /// </summary>
        private LogData InsertErrorDescription(LogData item)
        {
            // The splits run inside the loop but don't depend on errorCode, so x and y are the
            // same on every pass through the table.
            foreach (var errorCode in ErrorCodeList)
            {
                // A code without ':' gives the whole code as x, so "C1" stays "C1".
                string x = item.ErrorCode.Split(':')[0];
                // A code without 'A' gives the whole code as y. For "C1", x and y are then equal,
                // and the exact branch, tested first, wins.
                string y = item.ErrorCode.Split('A')[0];

                // The comparison is exact and case-sensitive under the invariant culture; a
                // lowercase code in the log matches no table name.
                if (x.Equals(errorCode.Name, StringComparison.InvariantCulture))
                {
                    // ReadErrorXML sets Parent only for names containing 'A' whose prefix entry
                    // came first. An entry without a parent gives its own text alone.
                    item.Description = (errorCode.Parent == null ? "" : errorCode.Parent.Description + ": ") + errorCode.Description;
                    // Example: entry "C0A0" with parent "C0" gives Details made of the parent's
                    // explanation and remedy text, then a line break, then its own two texts.
                    // Without a parent only the second part is written, with no leading line
                    // break.
                    item.Details = (errorCode.Parent == null ? "" : "Parent Explanation: " + errorCode.Parent.Explanation + " Fix: " + errorCode.Parent.Fix + "\n") + "Explanation: " + errorCode.Explanation + " Fix: " + errorCode.Fix;                    
                    return item;
                }
                else if (y.Equals(errorCode.Name, StringComparison.InvariantCulture))
                {
                    // A prefix hit leaves Description ending in ": " and Details ending in an
                    // empty "Explanation:" part, the same shape as an exact hit with empty child
                    // texts. If several table names equal y, the last one in the list wins.
                    item.Description = errorCode.Description + ": ";
                    item.Details = "Parent Explanation: " + errorCode.Explanation + " Fix: " + errorCode.Fix + "\nExplanation: Fix:";
                }
            }
            // Returns the same object that was passed in, whether it was changed or not.
            return item;
        }

        /// <summary>
        /// Converts safety mode number to a descriptipn
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string GetSafeMode(string number)
        {
            // Only the exact strings "1" to "14" are known. The value isn't trimmed, so " 3" and
            // the "-" placeholder of eight-field lines both give "none".
            switch (number)
            {
                case "1":
                    return "Normal";
                case "2":
                    return "Reduced";
                case "3":
                    return "Protective Stop";
                case "4":
                    return "Recovery";
                case "5":
                    return "Safeguard Stop";
                case "6":
                    return "System Emergancy Stop";
                case "7":
                    return "Robot Emergancy Stop";
                case "8":
                    return "Violation";
                case "9":
                    return "Fault";
                case "10":
                    return "Validate Joint ID";
                case "11":
                    return "Undefined Safety Mode";
                case "12":
                    return "Automatic Mode Safeguerd Stop";
                case "13":
                    return "System Three Position Enabling Stop";
                case "14":
                    return "TP Three Position Enabling Stop";
                default:
                    return "none";
            }            
        }

        /// <summary>
        /// Converts Sourcenumber to Description
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetErrorSource(string code)
        {
            // Trimmed first, because the split on " :: " leaves any extra spaces inside the field.
            code = code.Trim();
            // Unlisted numbers, such as 9 to 15, fall to the default and give "Not defined", the
            // same text as "-1", so the two can't be told apart in the output.
            switch (code)
            {
                case "-1":
                    return "Not defined";

                case "-2":
                    return "RobotInterface";

                case "-3":
                    return "RTMachine";

                case "-4":
                    return "Simuliert";

                case "-5":
                    return "Polyscope";

                case "0":
                    return "Base";

                case "1":
                    return "Shoulder";

                case "2":
                    return "Elbow";

                case "3":
                    return "Wrist 1";

                case "4":
                    return "Wrist 2";

                case "5":
                    return "Wrist 3";

                case "6":
                    return "Tool";

                case "7":
                    return "Controller";

                case "8":
                    return "RTDE";

                case "16":
                    return "Robot State";

                case "20":
                    return "Safety A";

                case "22":
                    return "HMC Message";

                case "23":
                    return "Safety Setup Broadcast";

                case "24":
                    return "Safety Compliance Tolerance";

                case "25":
                    return "Programm State";

                case "30":
                    return "Safety B";

                case "40":
                    return "SCP_FPGA";

                case "65":
                    return "TeachPendant 1";

                case "66":
                    return "TeachPendant 2";

                case "67":
                    return "Euromap 1";

                case "68":
                    return "Euromap 2";

                case "100":
                    return "JOINT_0_FPGA";

                case "101":
                    return "JOINT_1_FPGA";

                case "102":
                    return "JOINT_2_FPGA";

                case "103":
                    return "JOINT_3_FPGA";

                case "104":
                    return "JOINT_4_FPGA";

                case "105":
                    return "JOINT_5_FPGA";

                case "106":
                    return "TOOL FPGA";

                case "107":
                    return "EUROMAP_FPGA";

                case "108":
                    return "TEACH_PENDANDT_A";

                case "109":
                    return "K.A";

                case "110":
                    return "JOINT_0_A";

                case "111":
                    return "JOINT_1_A";

                case "112":
                    return "JOINT_2_A";

                case "113":
                    return "JOINT_3_A";

                case "114":
                    return "JOINT_4_A";

                case "115":
                    return "JOINT_5_A";

                case "116":
                    return "TOOL_A";

                case "117":
                    return "EUROMAP_A";

                case "118":
                    return "TEACH_PENDANT_B";

                case "119":
                    return "K.A";

                case "120":
                    return "JOINT_0_B";

                case "121":
                    return "JOINT_1_B";

                case "122":
                    return "JOINT_2_B";

                case "123":
                    return "JOINT_3_B";

                case "124":
                    return "JOINT_4_B";

                case "125":
                    return "JOINT_5_B";

                case "126":
                    return "TOOL_B";

                case "127":
                    return "EUROMAP_B";

                default:
                    return "Not defined";
            }
        }

        /// <summary>
        /// Converts Errortype-Code to a Description
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private int[] GetErrorCategory(string code, LogData newLine, int[] errors)
        {      
            // Trimmed like the source field. The result decides the category text, the picture and
            // which counter rises.
            code = code.Trim();
            // The array is changed in place and also returned, so callers see the new counts
            // through either reference.
            switch (code)
            {
                // Debug lines count as info in the summary; there is no separate debug counter.
                case "0":
                    errors[0]++;
                    newLine.ErrorCategory = "debug";
                    newLine.ErrorCategoryPicture = "Images\\debug.png";
                    break;

                case "1":
                    errors[0]++;
                    newLine.ErrorCategory = "info";
                    newLine.ErrorCategoryPicture = "Images\\info.png";
                    break;

                case "2":
                    errors[1]++;
                    newLine.ErrorCategory = "warning";
                    newLine.ErrorCategoryPicture = "Images\\warning.png";
                    break;

                case "3":
                    errors[2]++;
                    newLine.ErrorCategory = "violation";
                    newLine.ErrorCategoryPicture = "Images\\error.png";
                    break;

                case "4":
                    errors[2]++;
                    newLine.ErrorCategory = "fault";
                    newLine.ErrorCategoryPicture = "Images\\fault.png";
                    break;

                // Codes 128 to 132 pair with 0 to 4 in the same order: same counter, a "devl_"
                // category name and a developer picture.
                case "128":
                    errors[0]++;
                    newLine.ErrorCategory = "devl_debug";
                    newLine.ErrorCategoryPicture = "Images\\developer-debug.png";
                    break;

                case "129":
                    errors[0]++;
                    newLine.ErrorCategory = "devl_info";
                    newLine.ErrorCategoryPicture = "Images\\developer-info.png";
                    break;

                case "130":
                    errors[1]++;
                    newLine.ErrorCategory = "devl_warning";
                    newLine.ErrorCategoryPicture = "Images\\developer-warning.png";
                    break;

                case "131":
                    errors[2]++;
                    newLine.ErrorCategory = "devl_violation";
                    newLine.ErrorCategoryPicture = "Images\\developer-error.png";
                    break;

                case "132":
                    errors[2]++;
                    newLine.ErrorCategory = "devl_fault";
                    newLine.ErrorCategoryPicture = "Images\\developer-fault.png";                   
                    break;

                // Unknown codes add to no total and leave ErrorCategoryPicture as the new LogData
                // had it.
                default:
                    newLine.ErrorCategory = "not defined";
                    break;                    
            }
            return errors;
        }

        /// <summary>
        /// "en" formatting reads and writes '.' as the decimal point. ReadCSV parses and WirteCSV
        /// formats with this same culture, so written files read back the same way whatever the
        /// machine's regional settings.
        /// </summary>
        private readonly System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en");

        /// <summary>
        /// Parses a realtime recording. The first non-empty line decides the delimiter and the
        /// column layout, and every data line, a first line without header included, becomes one
        /// FlightrecordData. Returns an empty list when the first line neither starts with
        /// "timestamp" nor has a known column count.
        /// </summary>
        private async Task<List<FlightrecordData>> ReadCSV(string path, LogData logData)
        {
            // Column names in file order; each index matches the same index in every split row.
            List<string> configuration = new List<string>();
            List<FlightrecordData> flightrecordDataList = new List<FlightrecordData>();

            #region defaultconfigurations
            // Built-in layouts for files without a header, chosen below by field count alone. Each
            // later list repeats the one before it and changes only the end: 35x drops SCB_command
            // and adds elbow position and velocity, 310x adds safety_status_bits, 58x adds two
            // reserved columns and script_control_line, and 510x adds payload, CoGX to CoGZ and
            // Ixx to Iyz. None of them has Timestamp_Realtime or register columns, so only a
            // header brings those in.
            List<string> configuration30x = new List<string>()
                { "timestamp", "target_q_0", "target_q_1", "target_q_2", "target_q_3", "target_q_4", "target_q_5", "target_qd_0", "target_qd_1", "target_qd_2", "target_qd_3", "target_qd_4", "target_qd_5", "target_qdd_0", "target_qdd_1", "target_qdd_2", "target_qdd_3", "target_qdd_4", "target_qdd_5",
                    "target_current_0", "target_current_1", "target_current_2", "target_current_3", "target_current_4", "target_current_5", "target_moment_0", "target_moment_1", "target_moment_2", "target_moment_3", "target_moment_4", "target_moment_5", "actual_q_0", "actual_q_1", "actual_q_2", "actual_q_3", "actual_q_4",
                    "actual_q_5", "actual_qd_0", "actual_qd_1", "actual_qd_2", "actual_qd_3", "actual_qd_4", "actual_qd_5", "actual_current_0", "actual_current_1", "actual_current_2", "actual_current_3", "actual_current_4", "actual_current_5", "joint_control_output_0", "joint_control_output_1",
                    "joint_control_output_2", "joint_control_output_3", "joint_control_output_4", "joint_control_output_5", "actual_TCP_pose_0", "actual_TCP_pose_1", "actual_TCP_pose_2", "actual_TCP_pose_3", "actual_TCP_pose_4", "actual_TCP_pose_5", "actual_TCP_speed_0", "actual_TCP_speed_1", "actual_TCP_speed_2",
                    "actual_TCP_speed_3", "actual_TCP_speed_4", "actual_TCP_speed_5", "actual_TCP_force_0", "actual_TCP_force_1", "actual_TCP_force_2", "actual_TCP_force_3", "actual_TCP_force_4", "actual_TCP_force_5", "target_TCP_pose_0", "target_TCP_pose_1", "target_TCP_pose_2", "target_TCP_pose_3",
                    "target_TCP_pose_4", "target_TCP_pose_5", "target_TCP_speed_0", "target_TCP_speed_1", "target_TCP_speed_2", "target_TCP_speed_3", "target_TCP_speed_4", "target_TCP_speed_5", "actual_digital_input_bits", "joint_temperatures_0", "joint_temperatures_1", "joint_temperatures_2",
                    "joint_temperatures_3", "joint_temperatures_4", "joint_temperatures_5", "actual_execution_time", "target_execution_time", "robot_mode", "joint_mode_0", "joint_mode_1", "joint_mode_2", "joint_mode_3", "joint_mode_4", "joint_mode_5", "safety_mode", "actual_current_window_0",
                    "actual_current_window_1", "actual_current_window_2", "actual_current_window_3", "actual_current_window_4", "actual_current_window_5", "actual_tool_accelerometer_0", "actual_tool_accelerometer_1", "actual_tool_accelerometer_2", "actual_motor_commutation_position_0",
                    "actual_motor_commutation_position_1", "actual_motor_commutation_position_2", "actual_motor_commutation_position_3", "actual_motor_commutation_position_4", "actual_motor_commutation_position_5", "speed_scaling", "target_speed_fraction", "actual_momentum", "motor_command", "actual_main_voltage",
                    "actual_robot_voltage", "actual_robot_current", "actual_joint_voltage_0", "actual_joint_voltage_1", "actual_joint_voltage_2", "actual_joint_voltage_3", "actual_joint_voltage_4", "actual_joint_voltage_5", "actual_digital_output_bits", "runtime_state", "SCB_command" };

            List<string> configuration35x = new List<string>()
                { "timestamp", "target_q_0", "target_q_1", "target_q_2", "target_q_3", "target_q_4", "target_q_5", "target_qd_0", "target_qd_1", "target_qd_2", "target_qd_3", "target_qd_4", "target_qd_5", "target_qdd_0", "target_qdd_1", "target_qdd_2", "target_qdd_3", "target_qdd_4", "target_qdd_5",
                    "target_current_0", "target_current_1", "target_current_2", "target_current_3", "target_current_4", "target_current_5", "target_moment_0", "target_moment_1", "target_moment_2", "target_moment_3", "target_moment_4", "target_moment_5", "actual_q_0", "actual_q_1", "actual_q_2", "actual_q_3", "actual_q_4",
                    "actual_q_5", "actual_qd_0", "actual_qd_1", "actual_qd_2", "actual_qd_3", "actual_qd_4", "actual_qd_5", "actual_current_0", "actual_current_1", "actual_current_2", "actual_current_3", "actual_current_4", "actual_current_5", "joint_control_output_0", "joint_control_output_1",
                    "joint_control_output_2", "joint_control_output_3", "joint_control_output_4", "joint_control_output_5", "actual_TCP_pose_0", "actual_TCP_pose_1", "actual_TCP_pose_2", "actual_TCP_pose_3", "actual_TCP_pose_4", "actual_TCP_pose_5", "actual_TCP_speed_0", "actual_TCP_speed_1", "actual_TCP_speed_2",
                    "actual_TCP_speed_3", "actual_TCP_speed_4", "actual_TCP_speed_5", "actual_TCP_force_0", "actual_TCP_force_1", "actual_TCP_force_2", "actual_TCP_force_3", "actual_TCP_force_4", "actual_TCP_force_5", "target_TCP_pose_0", "target_TCP_pose_1", "target_TCP_pose_2", "target_TCP_pose_3",
                    "target_TCP_pose_4", "target_TCP_pose_5", "target_TCP_speed_0", "target_TCP_speed_1", "target_TCP_speed_2", "target_TCP_speed_3", "target_TCP_speed_4", "target_TCP_speed_5", "actual_digital_input_bits", "joint_temperatures_0", "joint_temperatures_1", "joint_temperatures_2",
                    "joint_temperatures_3", "joint_temperatures_4", "joint_temperatures_5", "actual_execution_time", "target_execution_time", "robot_mode", "joint_mode_0", "joint_mode_1", "joint_mode_2", "joint_mode_3", "joint_mode_4", "joint_mode_5", "safety_mode", "actual_current_window_0",
                    "actual_current_window_1", "actual_current_window_2", "actual_current_window_3", "actual_current_window_4", "actual_current_window_5", "actual_tool_accelerometer_0", "actual_tool_accelerometer_1", "actual_tool_accelerometer_2", "actual_motor_commutation_position_0",
                    "actual_motor_commutation_position_1", "actual_motor_commutation_position_2", "actual_motor_commutation_position_3", "actual_motor_commutation_position_4", "actual_motor_commutation_position_5", "speed_scaling", "target_speed_fraction", "actual_momentum", "motor_command", "actual_main_voltage",
                    "actual_robot_voltage", "actual_robot_current", "actual_joint_voltage_0", "actual_joint_voltage_1", "actual_joint_voltage_2", "actual_joint_voltage_3", "actual_joint_voltage_4", "actual_joint_voltage_5", "actual_digital_output_bits", "runtime_state", "elbow_position_x", "elbow_position_y", "elbow_position_z",
                    "elbow_velocity_x", "elbow_velocity_y", "elbow_velocity_z"};

            List<string> configuration310x = new List<string>()
                { "timestamp", "target_q_0", "target_q_1", "target_q_2", "target_q_3", "target_q_4", "target_q_5", "target_qd_0", "target_qd_1", "target_qd_2", "target_qd_3", "target_qd_4", "target_qd_5", "target_qdd_0", "target_qdd_1", "target_qdd_2", "target_qdd_3", "target_qdd_4", "target_qdd_5",
                    "target_current_0", "target_current_1", "target_current_2", "target_current_3", "target_current_4", "target_current_5", "target_moment_0", "target_moment_1", "target_moment_2", "target_moment_3", "target_moment_4", "target_moment_5", "actual_q_0", "actual_q_1", "actual_q_2", "actual_q_3", "actual_q_4",
                    "actual_q_5", "actual_qd_0", "actual_qd_1", "actual_qd_2", "actual_qd_3", "actual_qd_4", "actual_qd_5", "actual_current_0", "actual_current_1", "actual_current_2", "actual_current_3", "actual_current_4", "actual_current_5", "joint_control_output_0", "joint_control_output_1",
                    "joint_control_output_2", "joint_control_output_3", "joint_control_output_4", "joint_control_output_5", "actual_TCP_pose_0", "actual_TCP_pose_1", "actual_TCP_pose_2", "actual_TCP_pose_3", "actual_TCP_pose_4", "actual_TCP_pose_5", "actual_TCP_speed_0", "actual_TCP_speed_1", "actual_TCP_speed_2",
                    "actual_TCP_speed_3", "actual_TCP_speed_4", "actual_TCP_speed_5", "actual_TCP_force_0", "actual_TCP_force_1", "actual_TCP_force_2", "actual_TCP_force_3", "actual_TCP_force_4", "actual_TCP_force_5", "target_TCP_pose_0", "target_TCP_pose_1", "target_TCP_pose_2", "target_TCP_pose_3",
                    "target_TCP_pose_4", "target_TCP_pose_5", "target_TCP_speed_0", "target_TCP_speed_1", "target_TCP_speed_2", "target_TCP_speed_3", "target_TCP_speed_4", "target_TCP_speed_5", "actual_digital_input_bits", "joint_temperatures_0", "joint_temperatures_1", "joint_temperatures_2",
                    "joint_temperatures_3", "joint_temperatures_4", "joint_temperatures_5", "actual_execution_time", "target_execution_time", "robot_mode", "joint_mode_0", "joint_mode_1", "joint_mode_2", "joint_mode_3", "joint_mode_4", "joint_mode_5", "safety_mode", "actual_current_window_0",
                    "actual_current_window_1", "actual_current_window_2", "actual_current_window_3", "actual_current_window_4", "actual_current_window_5", "actual_tool_accelerometer_0", "actual_tool_accelerometer_1", "actual_tool_accelerometer_2", "actual_motor_commutation_position_0",
                    "actual_motor_commutation_position_1", "actual_motor_commutation_position_2", "actual_motor_commutation_position_3", "actual_motor_commutation_position_4", "actual_motor_commutation_position_5", "speed_scaling", "target_speed_fraction", "actual_momentum", "motor_command", "actual_main_voltage",
                    "actual_robot_voltage", "actual_robot_current", "actual_joint_voltage_0", "actual_joint_voltage_1", "actual_joint_voltage_2", "actual_joint_voltage_3", "actual_joint_voltage_4", "actual_joint_voltage_5", "actual_digital_output_bits", "runtime_state", "elbow_position_x", "elbow_position_y", "elbow_position_z",
                    "elbow_velocity_x", "elbow_velocity_y", "elbow_velocity_z", "safety_status_bits" };

            // "reserved" has no case in the switch below, so those two columns are read and
            // dropped.
            List<string> configuration58x = new List<string>()
                { "timestamp", "target_q_0", "target_q_1", "target_q_2", "target_q_3", "target_q_4", "target_q_5", "target_qd_0", "target_qd_1", "target_qd_2", "target_qd_3", "target_qd_4", "target_qd_5", "target_qdd_0", "target_qdd_1", "target_qdd_2", "target_qdd_3", "target_qdd_4", "target_qdd_5",
                "target_current_0", "target_current_1", "target_current_2", "target_current_3", "target_current_4", "target_current_5", "target_moment_0", "target_moment_1", "target_moment_2", "target_moment_3", "target_moment_4", "target_moment_5", "actual_q_0", "actual_q_1", "actual_q_2", "actual_q_3", "actual_q_4",
                "actual_q_5", "actual_qd_0", "actual_qd_1", "actual_qd_2", "actual_qd_3", "actual_qd_4", "actual_qd_5", "actual_current_0", "actual_current_1", "actual_current_2", "actual_current_3", "actual_current_4", "actual_current_5", "joint_control_output_0", "joint_control_output_1", "joint_control_output_2",
                "joint_control_output_3", "joint_control_output_4", "joint_control_output_5", "actual_TCP_pose_0", "actual_TCP_pose_1", "actual_TCP_pose_2", "actual_TCP_pose_3", "actual_TCP_pose_4", "actual_TCP_pose_5", "actual_TCP_speed_0", "actual_TCP_speed_1", "actual_TCP_speed_2", "actual_TCP_speed_3",
                "actual_TCP_speed_4", "actual_TCP_speed_5", "actual_TCP_force_0", "actual_TCP_force_1", "actual_TCP_force_2", "actual_TCP_force_3", "actual_TCP_force_4", "actual_TCP_force_5", "target_TCP_pose_0", "target_TCP_pose_1", "target_TCP_pose_2", "target_TCP_pose_3", "target_TCP_pose_4",
                "target_TCP_pose_5", "target_TCP_speed_0", "target_TCP_speed_1", "target_TCP_speed_2", "target_TCP_speed_3", "target_TCP_speed_4", "target_TCP_speed_5", "actual_digital_input_bits", "joint_temperatures_0", "joint_temperatures_1", "joint_temperatures_2", "joint_temperatures_3",
                "joint_temperatures_4", "joint_temperatures_5", "actual_execution_time", "target_execution_time", "robot_mode", "joint_mode_0", "joint_mode_1", "joint_mode_2", "joint_mode_3", "joint_mode_4", "joint_mode_5", "safety_mode", "actual_current_window_0", "actual_current_window_1",
                "actual_current_window_2", "actual_current_window_3", "actual_current_window_4", "actual_current_window_5", "actual_tool_accelerometer_0", "actual_tool_accelerometer_1", "actual_tool_accelerometer_2", "actual_motor_commutation_position_0", "actual_motor_commutation_position_1",
                "actual_motor_commutation_position_2", "actual_motor_commutation_position_3", "actual_motor_commutation_position_4", "actual_motor_commutation_position_5", "speed_scaling", "target_speed_fraction", "actual_momentum", "motor_command", "actual_main_voltage", "actual_robot_voltage",
                "actual_robot_current", "actual_joint_voltage_0", "actual_joint_voltage_1", "actual_joint_voltage_2", "actual_joint_voltage_3", "actual_joint_voltage_4", "actual_joint_voltage_5", "actual_digital_output_bits", "runtime_state", "elbow_position_x", "elbow_position_y", "elbow_position_z",
                "elbow_velocity_x", "elbow_velocity_y", "elbow_velocity_z", "safety_status_bits", "reserved", "reserved", "script_control_line" };

            // The columns added at the end are all single values, each handled by its own case
            // below.
            List<string> configuration510x = new List<string>()
                { "timestamp", "target_q_0", "target_q_1", "target_q_2", "target_q_3", "target_q_4", "target_q_5", "target_qd_0", "target_qd_1", "target_qd_2", "target_qd_3", "target_qd_4", "target_qd_5", "target_qdd_0", "target_qdd_1", "target_qdd_2", "target_qdd_3", "target_qdd_4", "target_qdd_5",
                "target_current_0", "target_current_1", "target_current_2", "target_current_3", "target_current_4", "target_current_5", "target_moment_0", "target_moment_1", "target_moment_2", "target_moment_3", "target_moment_4", "target_moment_5", "actual_q_0", "actual_q_1", "actual_q_2", "actual_q_3", "actual_q_4",
                "actual_q_5", "actual_qd_0", "actual_qd_1", "actual_qd_2", "actual_qd_3", "actual_qd_4", "actual_qd_5", "actual_current_0", "actual_current_1", "actual_current_2", "actual_current_3", "actual_current_4", "actual_current_5", "joint_control_output_0", "joint_control_output_1", "joint_control_output_2",
                "joint_control_output_3", "joint_control_output_4", "joint_control_output_5", "actual_TCP_pose_0", "actual_TCP_pose_1", "actual_TCP_pose_2", "actual_TCP_pose_3", "actual_TCP_pose_4", "actual_TCP_pose_5", "actual_TCP_speed_0", "actual_TCP_speed_1", "actual_TCP_speed_2", "actual_TCP_speed_3",
                "actual_TCP_speed_4", "actual_TCP_speed_5", "actual_TCP_force_0", "actual_TCP_force_1", "actual_TCP_force_2", "actual_TCP_force_3", "actual_TCP_force_4", "actual_TCP_force_5", "target_TCP_pose_0", "target_TCP_pose_1", "target_TCP_pose_2", "target_TCP_pose_3", "target_TCP_pose_4",
                "target_TCP_pose_5", "target_TCP_speed_0", "target_TCP_speed_1", "target_TCP_speed_2", "target_TCP_speed_3", "target_TCP_speed_4", "target_TCP_speed_5", "actual_digital_input_bits", "joint_temperatures_0", "joint_temperatures_1", "joint_temperatures_2", "joint_temperatures_3",
                "joint_temperatures_4", "joint_temperatures_5", "actual_execution_time", "target_execution_time", "robot_mode", "joint_mode_0", "joint_mode_1", "joint_mode_2", "joint_mode_3", "joint_mode_4", "joint_mode_5", "safety_mode", "actual_current_window_0", "actual_current_window_1",
                "actual_current_window_2", "actual_current_window_3", "actual_current_window_4", "actual_current_window_5", "actual_tool_accelerometer_0", "actual_tool_accelerometer_1", "actual_tool_accelerometer_2", "actual_motor_commutation_position_0", "actual_motor_commutation_position_1",
                "actual_motor_commutation_position_2", "actual_motor_commutation_position_3", "actual_motor_commutation_position_4", "actual_motor_commutation_position_5", "speed_scaling", "target_speed_fraction", "actual_momentum", "motor_command", "actual_main_voltage", "actual_robot_voltage",
                "actual_robot_current", "actual_joint_voltage_0", "actual_joint_voltage_1", "actual_joint_voltage_2", "actual_joint_voltage_3", "actual_joint_voltage_4", "actual_joint_voltage_5", "actual_digital_output_bits", "runtime_state", "elbow_position_x", "elbow_position_y", "elbow_position_z",
                "elbow_velocity_x", "elbow_velocity_y", "elbow_velocity_z", "safety_status_bits", "reserved", "reserved", "script_control_line", "payload", "CoGX", "CoGY", "CoGZ", "Ixx", "Iyy", "Izz", "Ixy", "Ixz", "Iyz"
            };
            #endregion

            // Column index shared by the loop and the switch; the family cases move it across
            // their members themselves.
            int i = 0;
            // Space is the fallback when the first line has neither ',' nor ';'. Comma is tested
            // first, so a line containing both splits on ','.
            char delimiter = ' ';
            string[] configs = null;
            // Field count of the first line; every later row with a different count is skipped
            // whole.
            int valCount = 0;
            // Becomes true once the layout is fixed. From then on only the row-reading part of
            // each pass runs.
            bool first = false;
            // A first line without a header, matched to a built-in layout by its field count, is
            // data: it is kept here and parsed as the first row.
            string firstRow = null;

            // Default StreamReader: UTF-8, with byte-order-mark detection.
            using (StreamReader reader = new StreamReader(path))
            {
                // On the first pass a header line is read in the layout block, and the first data
                // row is then read in the same pass.
                while (!reader.EndOfStream)
                {
                    FlightrecordData flightrecordData;
                    if (!first)
                    {
                        string line = await reader.ReadLineAsync();
                        // Blank lines before the layout line are skipped, and the next pass reads
                        // the following line as the candidate.
                        if (line.Length == 0) continue;

                        // get delimiter
                        if (line.Contains(","))
                        {
                            delimiter = ',';
                        }
                        else if (line.Contains(";"))
                        {
                            delimiter = ';';
                        }

                        // Fields are split on the chosen character with no trimming or quote
                        // handling, so a quoted value containing the delimiter splits into two
                        // fields.
                        configs = line.Split(delimiter);

                        // User Configuration
                        if (configs[0] == "timestamp") // fist entry in configuration
                        {
                            foreach (var configName in configs)
                            {
                                configuration.Add(configName);
                            }
                        }
                        else if (configs.Length == 133)
                        {
                            // 133 fields without a header select the oldest built-in layout; the
                            // counts 138, 139, 142 and 152 below select the others.
                            configuration = configuration30x;
                        }
                        else if (configs.Length == 138)
                        {
                            configuration = configuration35x;
                        }
                        else if (configs.Length == 139)
                        {
                            configuration = configuration310x;
                        }
                        else if (configs.Length == 142)
                        {
                            configuration = configuration58x;
                        }
                        else if (configs.Length == 152)
                        {
                            configuration = configuration510x;
                        }
                        else
                        {
                            // Any other count without a header ends parsing at once with an empty
                            // list. The rest of the file is not read, and logData.flightrecordConf
                            // stays as the caller set it.
                            return flightrecordDataList;
                        }

                        // Taken from the first line whether it is a header or data, so every data
                        // row must have as many fields as that line.
                        valCount = configs.Length;
                        first = true;
                        if (configs[0] != "timestamp") firstRow = line;

                        // Without a configuration from the caller, the record carries the layout
                        // of its columns in the names WirteCSV expects: one entry per family
                        // (target_q for target_q_0 to _5, elbow_position for _x to _z), timestamp
                        // also for Timestamp_Realtime, registers and single columns as named.
                        if (logData.flightrecordConf == null)
                        {
                            // Built only when the caller passed no configuration; a list passed in
                            // is kept even when it doesn't match the file's columns.
                            logData.flightrecordConf = new List<DataTransmissionConfig>();
                            foreach (string column in configuration)
                            {
                                // Register columns keep their full name, since stripping the
                                // trailing digit would merge output_int_register_0 and
                                // output_int_register_1 into one entry. Other names lose a final
                                // _0 to _5 or _x, _y or _z. So "target_q_3" becomes "target_q",
                                // while "standard_analog_input0", which has no underscore before
                                // the digit, stays whole.
                                string name = column.Contains("_register_") ? column : Regex.Replace(column, "_[0-5xyz]$", "");
                                // Trace for target_q_0 to target_q_5: the first adds "target_q",
                                // and the next five reduce to the same name as the last entry and
                                // are skipped. Timestamp_Realtime is never added, because WirteCSV
                                // writes it with the "timestamp" entry. Unchanged names are always
                                // added, so the two "reserved" columns give two entries.
                                if (column != "Timestamp_Realtime" && (name == column || logData.flightrecordConf.LastOrDefault()?.Name != name))
                                {
                                    logData.flightrecordConf.Add(new DataTransmissionConfig { Name = name });
                                }
                            }
                        }
                    }
                    // Each pass starts again at the first column.
                    i = 0;

                    // A fresh record for each row. Fields that are not in the layout, or that fail
                    // to parse, keep the record's initial values.
                    flightrecordData = new FlightrecordData();

                    string[] values = null;
                    // A header line that fixed the layout is not parsed as data. From here on,
                    // each pass reads the next line.
                    string row = firstRow ?? await reader.ReadLineAsync();
                    // Cleared so that the kept first row is parsed only once.
                    firstRow = null;

                    // Null only at end of stream; the loop condition then stops reading.
                    if (row != null)
                    {
                        values = row.Split(delimiter);
                        // Rows whose field count differs from the first line's are dropped without
                        // a log entry. This includes blank lines, which split into one field.
                        if (valCount == values.Length)
                        {
                            // i is 0 here, so a row with an empty first field is skipped before
                            // any column is parsed.
                            if (values[i] == "")
                                continue;

                            i = 0;
                            // Both bounds are checked. With a header, configuration and values
                            // have the same length, so every field is visited once.
                            while (i < configuration.Count && i < values.Length)
                            {
                                // Failures are caught per column, and the row is still added.
                                // Inside a family case the index has already moved on. If
                                // Target_q_2 fails on column 3, i is already 4, and the i++ below
                                // makes it 5. target_q_4 and target_q_5 then match no case, so the
                                // rest of that family keeps its initial values and parsing resumes
                                // at target_qd_0.
                                try
                                {
                                    // Family cases fire only on the first member and read the
                                    // following members in place, moving i. The last member is
                                    // read without an increment, so the i++ at the end of the loop
                                    // lands on the next column. Example: target_q_0 at column 1
                                    // reads columns 1 to 6 and leaves i at 6, and the next pass
                                    // starts at 7. This needs the members to be adjacent and in
                                    // order, as in the built-in layouts.
                                    switch (configuration[i])
                                    {
                                        #region Switch cases

                                        case "timestamp":
                                            flightrecordData.Timestamp = Convert.ToDouble(values[i], culture);
                                            break;

                                        // Only reached when a header names this column. It is
                                        // parsed with the "en" date patterns, which match
                                        // WirteCSV's output.
                                        case "Timestamp_Realtime":
                                            flightrecordData.Timestamp_Realtime = Convert.ToDateTime(values[i], culture);
                                            break;

                                        // uint.Parse throws on bad input, unlike the TryParse
                                        // cases below. The catch logs it, and the field keeps its
                                        // initial value.
                                        case "script_control_line":
                                            flightrecordData.Script_control_line = uint.Parse(values[i], System.Globalization.NumberStyles.Number, culture);
                                            break;

                                        // Six joint values in columns i to i+5; the other
                                        // six-member cases below follow the same pattern.
                                        case "target_q_0":
                                            flightrecordData.Target_q_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_q_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_q_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_q_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_q_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_q_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_qd_0":
                                            flightrecordData.Target_qd_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qd_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qd_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qd_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qd_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qd_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_qdd_0":
                                            flightrecordData.Target_qdd_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qdd_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qdd_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qdd_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qdd_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_qdd_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_current_0":
                                            flightrecordData.Target_current_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_current_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_current_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_current_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_current_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_current_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_moment_0":
                                            flightrecordData.Target_moment_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_moment_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_moment_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_moment_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_moment_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_moment_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_q_0":
                                            flightrecordData.Actual_q_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_q_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_q_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_q_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_q_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_q_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_qd_0":
                                            flightrecordData.Actual_qd_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_qd_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_qd_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_qd_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_qd_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_qd_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_current_0":
                                            flightrecordData.Actual_current_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "joint_control_output_0":
                                            flightrecordData.Joint_control_output_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_control_output_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_control_output_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_control_output_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_control_output_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_control_output_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_TCP_pose_0":
                                            flightrecordData.Actual_TCP_pose_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_pose_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_pose_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_pose_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_pose_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_pose_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_TCP_speed_0":
                                            flightrecordData.Actual_TCP_speed_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_speed_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_speed_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_speed_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_speed_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_speed_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_TCP_force_0":
                                            flightrecordData.Actual_TCP_force_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_force_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_force_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_force_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_force_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_TCP_force_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        // ft_raw_wrench appears in no built-in layout, so this
                                        // case runs only for files with a header.
                                        case "ft_raw_wrench_0":
                                            flightrecordData.FT_raw_wrench_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.FT_raw_wrench_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.FT_raw_wrench_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.FT_raw_wrench_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.FT_raw_wrench_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.FT_raw_wrench_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_TCP_pose_0":
                                            flightrecordData.Target_TCP_pose_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_pose_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_pose_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_pose_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_pose_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_pose_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_TCP_speed_0":
                                            flightrecordData.Target_TCP_speed_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_speed_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_speed_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_speed_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_speed_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Target_TCP_speed_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_digital_input_bits":
                                            flightrecordData.Actual_digital_input_bits = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "joint_temperatures_0":
                                            flightrecordData.Joint_temperatures_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_temperatures_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_temperatures_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_temperatures_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_temperatures_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_temperatures_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_execution_time":
                                            flightrecordData.Actual_execution_time = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_execution_time":
                                            flightrecordData.Target_execution_time = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "robot_mode":
                                            flightrecordData.Robot_mode = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "joint_mode_0":
                                            flightrecordData.Joint_mode_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_mode_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_mode_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_mode_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_mode_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Joint_mode_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "safety_mode":
                                            flightrecordData.Safety_mode = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_current_window_0":
                                            flightrecordData.Actual_current_window_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_window_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_window_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_window_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_window_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_current_window_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        // Three accelerometer values, so i moves by two, not five.
                                        case "actual_tool_accelerometer_0":
                                            flightrecordData.Actual_tool_accelerometer_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_tool_accelerometer_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_tool_accelerometer_2 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_motor_commutation_position_0":
                                            // TryParse never throws; text it can't read as a whole
                                            // number gives 0. NumberStyles.Float accepts a decimal
                                            // point and an exponent only when the result is
                                            // integral, so "12.0" gives 12, "1e3" gives 1000 and
                                            // "12.5" gives 0.
                                            Int32.TryParse(values[i++], System.Globalization.NumberStyles.Float, culture, out int value);
                                            flightrecordData.Actual_motor_commutation_position_0 = value;
                                            Int32.TryParse(values[i++], System.Globalization.NumberStyles.Float, culture, out value);
                                            flightrecordData.Actual_motor_commutation_position_1 = value;
                                            Int32.TryParse(values[i++], System.Globalization.NumberStyles.Float, culture, out value);
                                            flightrecordData.Actual_motor_commutation_position_2 = value;
                                            Int32.TryParse(values[i++], System.Globalization.NumberStyles.Float, culture, out value);
                                            flightrecordData.Actual_motor_commutation_position_3 = value;
                                            Int32.TryParse(values[i++], System.Globalization.NumberStyles.Float, culture, out value);
                                            flightrecordData.Actual_motor_commutation_position_4 = value;
                                            Int32.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out value);
                                            flightrecordData.Actual_motor_commutation_position_5 = value;
                                            break;

                                        case "speed_scaling":
                                            flightrecordData.Speed_scaling = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "target_speed_fraction":
                                            flightrecordData.Target_speed_fraction = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_momentum":
                                            flightrecordData.Actual_momentum = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "motor_command":
                                            // Same TryParse rule for unsigned values: negative or
                                            // fractional text gives 0 instead of an exception.
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value2);
                                            flightrecordData.Motor_command = value2;
                                            break;

                                        case "actual_main_voltage":
                                            flightrecordData.Actual_main_voltage = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_robot_voltage":
                                            flightrecordData.Actual_robot_voltage = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_robot_current":
                                            flightrecordData.Actual_robot_current = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_joint_voltage_0":
                                            flightrecordData.Actual_joint_voltage_0 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_joint_voltage_1 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_joint_voltage_2 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_joint_voltage_3 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_joint_voltage_4 = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Actual_joint_voltage_5 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "actual_digital_output_bits":
                                            flightrecordData.Actual_digital_output_bits = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "runtime_state":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value3);
                                            flightrecordData.Runtime_state = value3;
                                            break;

                                        case "elbow_position_x":
                                            flightrecordData.Elbow_position_x = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Elbow_position_y = Convert.ToDouble(values[i++], culture);
                                            // The last of the three values reads values[i] without
                                            // an increment, as in the six-member cases.
                                            flightrecordData.Elbow_position_z = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "elbow_velocity_x":
                                            flightrecordData.Elbow_velocity_x = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Elbow_velocity_y = Convert.ToDouble(values[i++], culture);
                                            flightrecordData.Elbow_velocity_z = Convert.ToDouble(values[i], culture);
                                            break;

                                        // robot_status_bits appears in no built-in layout and is
                                        // read only when a header names it.
                                        case "robot_status_bits":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value4);
                                            flightrecordData.Robot_status_bits = value4;
                                            break;

                                        // safety_status_bits is in the 310x, 58x and 510x layouts.
                                        case "safety_status_bits":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value5);
                                            flightrecordData.Safety_status_bits = value5;
                                            break;

                                        // analog_io_types through tool_digital_output1_mode appear
                                        // in no built-in layout; they are read only when a header
                                        // names them.
                                        case "analog_io_types":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value6);
                                            flightrecordData.Analog_io_types = value6;
                                            break;

                                        case "standard_analog_input0":
                                            flightrecordData.Standard_analog_input0 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "standard_analog_input1":
                                            flightrecordData.Standard_analog_input1 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "standard_analog_output0":
                                            flightrecordData.Standard_analog_output0 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "standard_analog_output1":
                                            flightrecordData.Standard_analog_output1 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "io_current":
                                            flightrecordData.Io_current = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "tool_mode":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value7);
                                            flightrecordData.Tool_mode = value7;
                                            break;

                                        case "tool_analog_input_types":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value8);
                                            flightrecordData.Tool_analog_input_types = value8;
                                            break;

                                        case "tool_analog_input0":
                                            flightrecordData.Tool_analog_input0 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "tool_analog_input1":
                                            flightrecordData.Tool_analog_input1 = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "tool_output_voltage":
                                            // Convert.ToInt32 accepts only integer text, so "12.0"
                                            // throws, is logged, and the field keeps its initial
                                            // value. The TryParse cases, by contrast, give 0
                                            // silently.
                                            flightrecordData.Tool_output_voltage = Convert.ToInt32(values[i], culture);
                                            break;

                                        case "tool_output_current":
                                            flightrecordData.Tool_output_current = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "tool_temperature":
                                            flightrecordData.Tool_temperature = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "tcp_force_scalar":
                                            flightrecordData.Tcp_force_scalar = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "tool_output_mode":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value9);
                                            flightrecordData.Tool_output_mode = value9;
                                            break;

                                        case "tool_digital_output0_mode":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value10);
                                            flightrecordData.Tool_digital_output0_mode = value10;
                                            break;

                                        case "tool_digital_output1_mode":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value11);
                                            flightrecordData.Tool_digital_output1_mode = value11;
                                            break;

                                        // Among the built-in layouts, only 30x has this column.
                                        case "SCB_command":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value12);
                                            flightrecordData.SCB_command = value12;
                                            break;

                                        // The four bit-register words come only from a header.
                                        case "output_bit_registers0_to_31":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value13);
                                            flightrecordData.Output_bit_registers0_to_31 = value13;
                                            break;

                                        case "output_bit_registers32_to_63":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value14);
                                            flightrecordData.Output_bit_registers32_to_63 = value14;
                                            break;

                                        case "input_bit_registers0_to_31":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value15);
                                            flightrecordData.Input_bit_registers0_to_31 = value15;
                                            break;

                                        case "input_bit_registers32_to_63":
                                            uint.TryParse(values[i], System.Globalization.NumberStyles.Float, culture, out uint value16);
                                            flightrecordData.Input_bit_registers32_to_63 = value16;
                                            break;

                                        // payload and the columns after it appear, among the
                                        // built-in lists, only in the 510x layout.
                                        case "payload":
                                            flightrecordData.Payload = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "CoGX":
                                            flightrecordData.CoG_X = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "CoGY":
                                            flightrecordData.CoG_Y = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "CoGZ":
                                            flightrecordData.CoG_Z = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "Ixx":
                                            flightrecordData.Ixx = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "Iyy":
                                            flightrecordData.Iyy = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "Izz":
                                            flightrecordData.Izz = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "Ixy":
                                            flightrecordData.Ixy = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "Ixz":
                                            flightrecordData.Ixz = Convert.ToDouble(values[i], culture);
                                            break;

                                        case "Iyz":
                                            flightrecordData.Iyz = Convert.ToDouble(values[i], culture);
                                            break;

                                            #endregion

                                    }

                                    // Register columns are matched by prefix after the switch, so
                                    // any number of them can appear. All columns with the same
                                    // prefix write into one property. With output_int_register_0
                                    // and output_int_register_1 in a row, the record holds only
                                    // the later column's value.
                                    if (configuration[i].StartsWith("output_int_register_"))
                                    {
                                        flightrecordData.Output_int_register_X = Convert.ToInt32(values[i], culture);
                                    }

                                    if (configuration[i].StartsWith("input_int_register_"))
                                    {
                                        flightrecordData.Input_int_register_X = Convert.ToInt32(values[i], culture);
                                    }

                                    if (configuration[i].StartsWith("output_double_register_"))
                                    {
                                        flightrecordData.Output_double_register_X = Convert.ToDouble(values[i], culture);
                                    }

                                    if (configuration[i].StartsWith("input_double_register_"))
                                    {
                                        flightrecordData.Input_double_register_X = Convert.ToDouble(values[i], culture);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // One log line for each failing field, so a file with one bad
                                    // column logs once per row.
                                    Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": " + ex.Message + ":");
                                }
                                // Moves past the single column, or past the last member a family
                                // case stopped on.
                                i++;

                            }
                            // The record is added even if some of its columns failed.
                            flightrecordDataList.Add(flightrecordData);

                        }
                    }
                }
            }
            // Empty when the file was empty, held only blank lines or held only a header.
            return flightrecordDataList;
        }

        /// <summary>
        /// Builds one LogData that carries a whole recording. The data comes from a .csv file, from
        /// the realtimedata.csv inside a report or recording archive, or, with a null path, from
        /// data already in memory. Returns null when an archive has no realtimedata.csv or can't be
        /// opened. A name matching none of ".csv", "report" or "recording" still gives an entry
        /// with only the common fields set and no data.
        /// </summary>
        public async Task<LogData> GetFlightrecordsAsLogEntry(FileInfo path, List<DataTransmissionConfig> configuration, List<FlightrecordData> flightrecordData, ObservableCollection<StatusItem> LogViewer_StatusItems)
        {
            var newLine = new LogData();
           
            // A null path selects the in-memory branch at the end; the others read from disk.
            if (path != null)
            {
                // This is a Contains test, not an extension test: ".csv" anywhere in the name, as
                // in "x.csv.zip", takes this branch before the report check.
                if (path.Name.Contains(".csv"))
                {
                    // The date and the time come from the local creation time, both in short
                    // formats of the current culture.
                    newLine.Date = path.CreationTime.ToShortDateString();
                    newLine.Time = path.CreationTime.ToShortTimeString();

                    newLine.Title = "CSV";

                    newLine.Description = "Datarecording";
                    // Set before parsing, because ReadCSV builds a column list only when this is
                    // still null.
                    newLine.flightrecordConf = configuration;

                    // Parsed straight from the given file; nothing is extracted or deleted on this
                    // branch.
                    newLine.flightrecordData = await ReadCSV(path.FullName, newLine);

                }
                else
                {
                    string file;
                    if (path.Name.Contains("report"))
                    {
                        // Extracts temp_realtimedata.csv beside the archive. When null is returned
                        // below for a damaged archive, Unzip has already reported it to the status
                        // list.
                        file = Unzip(path.FullName, "realtimedata.csv", path.DirectoryName, LogViewer_StatusItems);
                        if (!File.Exists(file))
                        {
                            // No file was extracted, so there is no temp copy to clean up.
                            return null;
                        }

                        // Filled from the archive's file name, not from its contents or file
                        // times.
                        string extractedDate;
                        string extractedTime;

                        // The date and time are cut from fixed positions in the file name:
                        // characters 7 to 14 give the date as yyyyMMdd, and dashes are inserted
                        // to give yyyy-MM-dd as in log entries. Characters 16 to 23 give the
                        // time. Underscores in the time become colons, so "12_30_05" becomes
                        // "12:30:05". A shorter name throws.
                        extractedDate = path.Name.Substring(7, 8);
                        extractedDate = extractedDate.Insert(4, "-");
                        extractedDate = extractedDate.Insert(7, "-");
                        extractedTime = path.Name.Substring(16, 8);
                        extractedTime = extractedTime.Replace('_', ':');

                        newLine.Date = extractedDate;
                        newLine.Time = extractedTime;

                        newLine.Title = "report";

                        newLine.Description = "Report";
                        newLine.flightrecordConf = configuration;

                        // Reads the extracted copy, not the archive.
                        newLine.flightrecordData = await ReadCSV(file, newLine);

                        // The temp copy is removed after parsing. If ReadCSV throws, this line
                        // isn't reached and the copy stays beside the archive.
                        File.Delete(file);
                    }
                    else if (path.Name.Contains("recording"))
                    {
                        // Same extraction as in the report branch.
                        file = Unzip(path.FullName, "realtimedata.csv", path.DirectoryName, LogViewer_StatusItems);
                        if (!File.Exists(file))
                        {
                            return null;
                        }

                        string extractedDate;
                        string extractedTime;

                        // Same slicing as in the report branch, two characters later: the date
                        // comes from characters 9 to 16 and the time from 18 to 25, with the same
                        // dash insertion and the same underscore-to-colon change. A name shorter
                        // than 26 characters throws.
                        extractedDate = path.Name.Substring(9, 8);
                        extractedDate = extractedDate.Insert(4, "-");
                        extractedDate = extractedDate.Insert(7, "-");
                        extractedTime = path.Name.Substring(18, 8);
                        extractedTime = extractedTime.Replace('_', ':');

                        newLine.Date = extractedDate;
                        newLine.Time = extractedTime;

                        newLine.Title = "recording";

                        newLine.Description = "Recording";
                        newLine.flightrecordConf = configuration;

                        newLine.flightrecordData = await ReadCSV(file, newLine);

                        File.Delete(file);
                    }
                }
            }
            else
            {
                // In-memory data has no file, so the entry is stamped with the current local time
                // in the culture's short formats.
                newLine.Date = DateTime.Now.ToShortDateString();
                newLine.Time = DateTime.Now.ToShortTimeString();

                newLine.Title = "Datarecording";

                newLine.Description = "Datarecording";
                newLine.flightrecordConf = configuration;

                // The caller's list is stored as it is, with no copy made, so later changes to
                // that list show in this entry.
                newLine.flightrecordData = flightrecordData;
            }

            // Common fields for every entry that reaches this point. The "Flightrecord" category
            // is set directly and never passes through GetErrorCategory, so it adds to no counter.
            newLine.SLR_SW = "-";
            newLine.Timestamp = "-";
            newLine.ErrorSource = "Flightrecord";
            newLine.ErrorCode = "-";
            newLine.SafetyMode = "-";
            newLine.ErrorCategory = "Flightrecord";
            newLine.ErrorCategoryPicture = "Images\\warning.png";
            newLine.ExtraData = "-";
            newLine.Group = "Flightrecords";
            // Null for in-memory data.
            newLine.Fileinfo = path;

            return newLine;
        }

        /// <summary>
        /// Writes LogData.flightrecordData as comma-separated text: one header line, then one line
        /// per record, with columns in the order of LogData.flightrecordConf. Both must be
        /// non-null. Without a path it asks for one through a save dialog.
        /// </summary>
        public async Task WirteCSV(LogData LogData, string path = "")
        {
            // Raises the priority of the thread running this call; nothing here sets it back
            // afterwards.
            Thread.CurrentThread.Priority = ThreadPriority.Highest;

            // Each entry is a family name such as "target_q" or a single column name, as ReadCSV
            // builds them.
            var configuration = LogData.flightrecordConf;
            var flightrecordData = LogData.flightrecordData;

            if (string.IsNullOrEmpty(path))
            {
                // The suggested name is the current local time in the pattern
                // yyyy-MM-dd_HH-mm-ss-fff.csv. The "nothing selected" result checked next is the
                // cancel signal.
                path = FileDialog.Save("Save Datarecording", "File Extention(*.csv)|*.csv", String.Format("{0:yyyy-MM-dd_HH-mm-ss-fff}.csv", DateTime.Now));

                if (path == "nothing selected")
                {
                    // Nothing is created when the dialog is cancelled.
                    return;
                }
            }

            // Create a file to write to.
            using (StreamWriter sw = File.CreateText(path))
            {
                // Lines are built by string concatenation: one header line, then one line per
                // record.
                string line = "";
                // Write configuration

                for (int i = 0; i < configuration.Count; i++)
                {
                    switch (configuration[i].Name)
                    {
                        // The timestamp entry writes two header columns, timestamp and
                        // Timestamp_Realtime, even when the source had only the first. When the
                        // written file is read back, ReadCSV sees a header, parses both columns
                        // and rebuilds the same family list, because it skips Timestamp_Realtime.
                        case "timestamp":
                            line += configuration[i].Name + ",";
                            line += "Timestamp_Realtime";
                            break;

                        // Family entries expand to their six members, _0 to _5, matching the
                        // column names ReadCSV reads.
                        case "target_q":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "target_qd":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "target_qdd":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "target_current":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "target_moment":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_q":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_qd":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_current":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "joint_control_output":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_TCP_pose":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_TCP_speed":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_TCP_force":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "ft_raw_wrench":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "target_TCP_pose":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "target_TCP_speed":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "joint_temperatures":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "joint_mode":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_current_window":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        // Three members, _0 to _2.
                        case "actual_tool_accelerometer":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2";
                            break;

                        case "actual_motor_commutation_position":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        case "actual_joint_voltage":
                            line += configuration[i].Name + "_0" + ",";
                            line += configuration[i].Name + "_1" + ",";
                            line += configuration[i].Name + "_2" + ",";
                            line += configuration[i].Name + "_3" + ",";
                            line += configuration[i].Name + "_4" + ",";
                            line += configuration[i].Name + "_5";
                            break;

                        // Elbow families expand to _x, _y and _z.
                        case "elbow_position":
                            line += configuration[i].Name + "_x" + ",";
                            line += configuration[i].Name + "_y" + ",";
                            line += configuration[i].Name + "_z";
                            break;

                        case "elbow_velocity":
                            line += configuration[i].Name + "_x" + ",";
                            line += configuration[i].Name + "_y" + ",";
                            line += configuration[i].Name + "_z";
                            break;

                        // Single columns and registers are written by name. For "reserved", and
                        // for any name with no case in the row loop, the rows have an empty cell
                        // under this header.
                        default:
                            line += configuration[i].Name;
                            break;
                    }

                    // A comma goes between entries only, none after the last.
                    if (i < configuration.Count - 1)
                    {
                        line += ",";
                    }
                }              
                // The header goes out before any row, so an empty data list leaves a file holding
                // only the header.
                await sw.WriteLineAsync(line);

                foreach (FlightrecordData data in flightrecordData)
                {
                    // Each row is built by the same walk over the configuration as the header, so
                    // the cells line up with the header columns.
                    line = "";
                    // Write conteent
                    for (int i = 0; i < configuration.Count; i++)
                    {
                        switch (configuration[i].Name)
                        {
                            // Timestamp_Realtime uses the "en" general date pattern, which has no
                            // fractional seconds, so sub-second parts are not written.
                            case "timestamp":
                                line += data.Timestamp.ToString(culture) + ",";
                                line += data.Timestamp_Realtime.ToString(culture);
                                break;

                            // Written here in the row loop; the header writes this name through
                            // its default case.
                            case "script_control_line":
                                line += data.Script_control_line.ToString(culture);
                                break;

                            case "target_q":
                                line += data.Target_q_0.ToString(culture) + ",";
                                line += data.Target_q_1.ToString(culture) + ",";
                                line += data.Target_q_2.ToString(culture) + ",";
                                line += data.Target_q_3.ToString(culture) + ",";
                                line += data.Target_q_4.ToString(culture) + ",";
                                line += data.Target_q_5.ToString(culture);
                                break;

                            case "target_qd":
                                line += data.Target_qd_0.ToString(culture) + ",";
                                line += data.Target_qd_1.ToString(culture) + ",";
                                line += data.Target_qd_2.ToString(culture) + ",";
                                line += data.Target_qd_3.ToString(culture) + ",";
                                line += data.Target_qd_4.ToString(culture) + ",";
                                line += data.Target_qd_5.ToString(culture);
                                break;

                            case "target_qdd":
                                line += data.Target_qdd_0.ToString(culture) + ",";
                                line += data.Target_qdd_1.ToString(culture) + ",";
                                line += data.Target_qdd_2.ToString(culture) + ",";
                                line += data.Target_qdd_3.ToString(culture) + ",";
                                line += data.Target_qdd_4.ToString(culture) + ",";
                                line += data.Target_qdd_5.ToString(culture);
                                break;

                            case "target_current":
                                line += data.Target_current_0.ToString(culture) + ",";
                                line += data.Target_current_1.ToString(culture) + ",";
                                line += data.Target_current_2.ToString(culture) + ",";
                                line += data.Target_current_3.ToString(culture) + ",";
                                line += data.Target_current_4.ToString(culture) + ",";
                                line += data.Target_current_5.ToString(culture);
                                break;

                            case "target_moment":
                                line += data.Target_moment_0.ToString(culture) + ",";
                                line += data.Target_moment_1.ToString(culture) + ",";
                                line += data.Target_moment_2.ToString(culture) + ",";
                                line += data.Target_moment_3.ToString(culture) + ",";
                                line += data.Target_moment_4.ToString(culture) + ",";
                                line += data.Target_moment_5.ToString(culture);
                                break;

                            case "actual_q":
                                line += data.Actual_q_0.ToString(culture) + ",";
                                line += data.Actual_q_1.ToString(culture) + ",";
                                line += data.Actual_q_2.ToString(culture) + ",";
                                line += data.Actual_q_3.ToString(culture) + ",";
                                line += data.Actual_q_4.ToString(culture) + ",";
                                line += data.Actual_q_5.ToString(culture);
                                break;

                            case "actual_qd":
                                line += data.Actual_qd_0.ToString(culture) + ",";
                                line += data.Actual_qd_1.ToString(culture) + ",";
                                line += data.Actual_qd_2.ToString(culture) + ",";
                                line += data.Actual_qd_3.ToString(culture) + ",";
                                line += data.Actual_qd_4.ToString(culture) + ",";
                                line += data.Actual_qd_5.ToString(culture);
                                break;

                            case "actual_current":
                                line += data.Actual_current_0.ToString(culture) + ",";
                                line += data.Actual_current_1.ToString(culture) + ",";
                                line += data.Actual_current_2.ToString(culture) + ",";
                                line += data.Actual_current_3.ToString(culture) + ",";
                                line += data.Actual_current_4.ToString(culture) + ",";
                                line += data.Actual_current_5.ToString(culture);
                                break;

                            case "joint_control_output":
                                line += data.Joint_control_output_0.ToString(culture) + ",";
                                line += data.Joint_control_output_1.ToString(culture) + ",";
                                line += data.Joint_control_output_2.ToString(culture) + ",";
                                line += data.Joint_control_output_3.ToString(culture) + ",";
                                line += data.Joint_control_output_4.ToString(culture) + ",";
                                line += data.Joint_control_output_5.ToString(culture);
                                break;

                            case "actual_TCP_pose":
                                line += data.Actual_TCP_pose_0.ToString(culture) + ",";
                                line += data.Actual_TCP_pose_1.ToString(culture) + ",";
                                line += data.Actual_TCP_pose_2.ToString(culture) + ",";
                                line += data.Actual_TCP_pose_3.ToString(culture) + ",";
                                line += data.Actual_TCP_pose_4.ToString(culture) + ",";
                                line += data.Actual_TCP_pose_5.ToString(culture);
                                break;

                            case "actual_TCP_speed":
                                line += data.Actual_TCP_speed_0.ToString(culture) + ",";
                                line += data.Actual_TCP_speed_1.ToString(culture) + ",";
                                line += data.Actual_TCP_speed_2.ToString(culture) + ",";
                                line += data.Actual_TCP_speed_3.ToString(culture) + ",";
                                line += data.Actual_TCP_speed_4.ToString(culture) + ",";
                                line += data.Actual_TCP_speed_5.ToString(culture);
                                break;

                            case "actual_TCP_force":
                                line += data.Actual_TCP_force_0.ToString(culture) + ",";
                                line += data.Actual_TCP_force_1.ToString(culture) + ",";
                                line += data.Actual_TCP_force_2.ToString(culture) + ",";
                                line += data.Actual_TCP_force_3.ToString(culture) + ",";
                                line += data.Actual_TCP_force_4.ToString(culture) + ",";
                                line += data.Actual_TCP_force_5.ToString(culture);
                                break;

                            case "ft_raw_wrench":
                                line += data.FT_raw_wrench_0.ToString(culture) + ",";
                                line += data.FT_raw_wrench_1.ToString(culture) + ",";
                                line += data.FT_raw_wrench_2.ToString(culture) + ",";
                                line += data.FT_raw_wrench_3.ToString(culture) + ",";
                                line += data.FT_raw_wrench_4.ToString(culture) + ",";
                                line += data.FT_raw_wrench_5.ToString(culture);
                                break;

                            case "target_TCP_pose":
                                line += data.Target_TCP_pose_0.ToString(culture) + ",";
                                line += data.Target_TCP_pose_1.ToString(culture) + ",";
                                line += data.Target_TCP_pose_2.ToString(culture) + ",";
                                line += data.Target_TCP_pose_3.ToString(culture) + ",";
                                line += data.Target_TCP_pose_4.ToString(culture) + ",";
                                line += data.Target_TCP_pose_5.ToString(culture);
                                break;

                            case "target_TCP_speed":
                                line += data.Target_TCP_speed_0.ToString(culture) + ",";
                                line += data.Target_TCP_speed_1.ToString(culture) + ",";
                                line += data.Target_TCP_speed_2.ToString(culture) + ",";
                                line += data.Target_TCP_speed_3.ToString(culture) + ",";
                                line += data.Target_TCP_speed_4.ToString(culture) + ",";
                                line += data.Target_TCP_speed_5.ToString(culture);
                                break;

                            case "actual_digital_input_bits":
                                line += data.Actual_digital_input_bits.ToString(culture);
                                break;

                            case "joint_temperatures":
                                line += data.Joint_temperatures_0.ToString(culture) + ",";
                                line += data.Joint_temperatures_1.ToString(culture) + ",";
                                line += data.Joint_temperatures_2.ToString(culture) + ",";
                                line += data.Joint_temperatures_3.ToString(culture) + ",";
                                line += data.Joint_temperatures_4.ToString(culture) + ",";
                                line += data.Joint_temperatures_5.ToString(culture);
                                break;

                            case "actual_execution_time":
                                line += data.Actual_execution_time.ToString(culture);
                                break;

                            case "target_execution_time":
                                line += data.Target_execution_time.ToString(culture);
                                break;

                            case "robot_mode":
                                line += data.Robot_mode.ToString(culture);
                                break;

                            case "joint_mode":
                                line += data.Joint_mode_0.ToString(culture) + ",";
                                line += data.Joint_mode_1.ToString(culture) + ",";
                                line += data.Joint_mode_2.ToString(culture) + ",";
                                line += data.Joint_mode_3.ToString(culture) + ",";
                                line += data.Joint_mode_4.ToString(culture) + ",";
                                line += data.Joint_mode_5.ToString(culture);
                                break;

                            case "safety_mode":
                                line += data.Safety_mode.ToString(culture);
                                break;

                            case "actual_current_window":
                                line += data.Actual_current_window_0.ToString(culture) + ",";
                                line += data.Actual_current_window_1.ToString(culture) + ",";
                                line += data.Actual_current_window_2.ToString(culture) + ",";
                                line += data.Actual_current_window_3.ToString(culture) + ",";
                                line += data.Actual_current_window_4.ToString(culture) + ",";
                                line += data.Actual_current_window_5.ToString(culture);
                                break;

                            case "actual_tool_accelerometer":
                                line += data.Actual_tool_accelerometer_0.ToString(culture) + ",";
                                line += data.Actual_tool_accelerometer_1.ToString(culture) + ",";
                                line += data.Actual_tool_accelerometer_2.ToString(culture);
                                break;

                            // Written as integers, so values that ReadCSV turned into 0 are
                            // written as 0.
                            case "actual_motor_commutation_position":
                                line += data.Actual_motor_commutation_position_0.ToString(culture) + ",";
                                line += data.Actual_motor_commutation_position_1.ToString(culture) + ",";
                                line += data.Actual_motor_commutation_position_2.ToString(culture) + ",";
                                line += data.Actual_motor_commutation_position_3.ToString(culture) + ",";
                                line += data.Actual_motor_commutation_position_4.ToString(culture) + ",";
                                line += data.Actual_motor_commutation_position_5.ToString(culture);
                                break;

                            case "speed_scaling":
                                line += data.Speed_scaling.ToString(culture);
                                break;

                            case "target_speed_fraction":
                                line += data.Target_speed_fraction.ToString(culture);
                                break;

                            case "actual_momentum":
                                line += data.Actual_momentum.ToString(culture);
                                break;

                            case "motor_command":
                                line += data.Motor_command.ToString(culture);
                                break;

                            case "actual_main_voltage":
                                line += data.Actual_main_voltage.ToString(culture);
                                break;

                            case "actual_robot_voltage":
                                line += data.Actual_robot_voltage.ToString(culture);
                                break;

                            case "actual_robot_current":
                                line += data.Actual_robot_current.ToString(culture);
                                break;

                            case "actual_joint_voltage":
                                line += data.Actual_joint_voltage_0.ToString(culture) + ",";
                                line += data.Actual_joint_voltage_1.ToString(culture) + ",";
                                line += data.Actual_joint_voltage_2.ToString(culture) + ",";
                                line += data.Actual_joint_voltage_3.ToString(culture) + ",";
                                line += data.Actual_joint_voltage_4.ToString(culture) + ",";
                                line += data.Actual_joint_voltage_5.ToString(culture);
                                break;

                            case "actual_digital_output_bits":
                                line += data.Actual_digital_output_bits.ToString(culture);
                                break;

                            case "runtime_state":
                                line += data.Runtime_state.ToString(culture);
                                break;

                            case "elbow_position":
                                line += data.Elbow_position_x.ToString(culture) + ",";
                                line += data.Elbow_position_y.ToString(culture) + ",";
                                line += data.Elbow_position_z.ToString(culture);
                                break;

                            case "elbow_velocity":
                                line += data.Elbow_velocity_x.ToString(culture) + ",";
                                line += data.Elbow_velocity_y.ToString(culture) + ",";
                                line += data.Elbow_velocity_z.ToString(culture);
                                break;

                            case "robot_status_bits":
                                line += data.Robot_status_bits.ToString(culture);
                                break;

                            case "safety_status_bits":
                                line += data.Safety_status_bits.ToString(culture);
                                break;

                            case "analog_io_types":
                                line += data.Analog_io_types.ToString(culture);
                                break;

                            case "standard_analog_input0":
                                line += data.Standard_analog_input0.ToString(culture);
                                break;

                            case "standard_analog_input1":
                                line += data.Standard_analog_input1.ToString(culture);
                                break;

                            case "standard_analog_output0":
                                line += data.Standard_analog_output0.ToString(culture);
                                break;

                            case "standard_analog_output1":
                                line += data.Standard_analog_output1.ToString(culture);
                                break;

                            case "io_current":
                                line += data.Io_current.ToString(culture);
                                break;

                            case "tool_mode":
                                line += data.Tool_mode.ToString(culture);
                                break;

                            case "tool_analog_input_types":
                                line += data.Tool_analog_input_types.ToString(culture);
                                break;

                            case "tool_analog_input0":
                                line += data.Tool_analog_input0.ToString(culture);
                                break;

                            case "tool_analog_input1":
                                line += data.Tool_analog_input1.ToString(culture);
                                break;

                            case "tool_output_voltage":
                                line += data.Tool_output_voltage.ToString(culture);
                                break;

                            case "tool_output_current":
                                line += data.Tool_output_current.ToString(culture);
                                break;

                            case "tool_temperature":
                                line += data.Tool_temperature.ToString(culture);
                                break;

                            case "tcp_force_scalar":
                                line += data.Tcp_force_scalar.ToString(culture);
                                break;

                            case "tool_output_mode":
                                line += data.Tool_output_mode.ToString(culture);
                                break;

                            case "tool_digital_output0_mode":
                                line += data.Tool_digital_output0_mode.ToString(culture);
                                break;

                            case "tool_digital_output1_mode":
                                line += data.Tool_digital_output1_mode.ToString(culture);
                                break;

                            case "SCB_command":
                                line += data.SCB_command.ToString(culture);
                                break;

                            case "output_bit_registers0_to_31":
                                line += data.Output_bit_registers0_to_31.ToString(culture);
                                break;

                            case "output_bit_registers32_to_63":
                                line += data.Output_bit_registers32_to_63.ToString(culture);
                                break;

                            case "input_bit_registers0_to_31":
                                line += data.Input_bit_registers0_to_31.ToString(culture);
                                break;

                            case "input_bit_registers32_to_63":
                                line += data.Input_bit_registers32_to_63.ToString(culture);
                                break;

                            case "payload":
                                line += data.Payload.ToString(culture);
                                break;

                            case "CoGX":
                                line += data.CoG_X.ToString(culture);
                                break;

                            case "CoGY":
                                line += data.CoG_Y.ToString(culture);
                                break;

                            case "CoGZ":
                                line += data.CoG_Z.ToString(culture);
                                break;

                            case "Ixx":
                                line += data.Ixx.ToString(culture);
                                break;

                            case "Iyy":
                                line += data.Iyy.ToString(culture);
                                break;

                            case "Izz":
                                line += data.Izz.ToString(culture);
                                break;

                            case "Ixy":
                                line += data.Ixy.ToString(culture);
                                break;

                            case "Ixz":
                                line += data.Ixz.ToString(culture);
                                break;

                            case "Iyz":
                                line += data.Iyz.ToString(culture);
                                break;
                        }

                        // Register columns get the record's single shared value for their prefix,
                        // so every output_int_register_ column in the row writes the same number.
                        if (configuration[i].Name.StartsWith("output_int_register_"))
                        {
                            line += data.Output_int_register_X.ToString(culture);
                        }

                        if (configuration[i].Name.StartsWith("input_int_register_"))
                        {
                            line += data.Input_int_register_X.ToString(culture);
                        }

                        if (configuration[i].Name.StartsWith("output_double_register_"))
                        {
                            line += data.Output_double_register_X.ToString(culture);
                        }

                        if (configuration[i].Name.StartsWith("input_double_register_"))
                        {
                            line += data.Input_double_register_X.ToString(culture);
                        }

                        // Same separator rule as in the header.
                        if (i < configuration.Count - 1)
                        {
                            line += ",";
                        }
                    }                  
                    // The row is written once all of its columns have been appended.
                    await sw.WriteLineAsync(line);
                }
            }
        }
    }
}
