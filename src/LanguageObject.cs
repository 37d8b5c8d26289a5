/*
 * Loads the interface text for one language from resources embedded in the assembly.
 * LanguageChange maps a language code to three manifest resource names: a help RTF, an interface
 * XML and an error-code XML. It deserializes only the interface XML into a LanguageObject, then
 * stores the code and the other two resource names on it. Each Attribute property carries a Text
 * and a ToolTip for one piece of interface text. Help and error texts are not read here; other
 * code opens them by the stored names.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;

namespace BelraRel
{
    public class LanguageObject
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so "DE", "de-DE" or null fall to the default
        /// branch, which loads English and sets the code to "en". The nine codes en, de, fr, da,
        /// es, pt, ru, zh and tr each get their own help and interface resources. The twelve codes
        /// from "it" to "sv" get English help and interface text with their own error-code
        /// resource. Example: "sv" yields English labels, ErrorCodes_sv.xml and LanguageCode "sv".
        /// </summary>
        public static LanguageObject LanguageChange(string language)
        {
            string resourcePath;
            string languageResourcePath;
            string errorResourcePath;

            switch (language)
            {
                case "en":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_en.xml";
                    break;
                case "de":
                    resourcePath = "BelraRel.Language.Help_de.rtf";
                    languageResourcePath = "BelraRel.Language.language_de.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_de.xml";
                    break;
                case "fr":
                    resourcePath = "BelraRel.Language.Help_fr.rtf";
                    languageResourcePath = "BelraRel.Language.language_fr.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_fr.xml";
                    break;
                // The code "da" selects resources whose names end in _dk, so here the resource
                // suffix and the language code differ.
                case "da":
                    resourcePath = "BelraRel.Language.Help_dk.rtf";
                    languageResourcePath = "BelraRel.Language.language_dk.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_dk.xml";
                    break;
                case "es":
                    resourcePath = "BelraRel.Language.Help_es.rtf";
                    languageResourcePath = "BelraRel.Language.language_es.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_es.xml";
                    break;
                case "pt":
                    resourcePath = "BelraRel.Language.Help_pt.rtf";
                    languageResourcePath = "BelraRel.Language.language_pt.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_pt.xml";
                    break;
                case "ru":
                    resourcePath = "BelraRel.Language.Help_ru.rtf";
                    languageResourcePath = "BelraRel.Language.language_ru.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_ru.xml";
                    break;
                case "zh":
                    resourcePath = "BelraRel.Language.Help_zh.rtf";
                    languageResourcePath = "BelraRel.Language.language_zh.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_zh.xml";
                    break;
                case "tr":
                    resourcePath = "BelraRel.Language.Help_tr.rtf";
                    languageResourcePath = "BelraRel.Language.language_tr.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_tr.xml";
                    break;
                // In this case and in every case down to "sv", only errorResourcePath follows the
                // code; help and interface resources stay the English ones.
                case "it":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_it.xml";
                    break;
                case "nl":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_nl.xml";
                    break;
                case "jp":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_jp.xml";
                    break;
                case "cs":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_cs.xml";
                    break;
                case "ko":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_ko.xml";
                    break;
                case "hu":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_hu.xml";
                    break;
                case "pl":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_pl.xml";
                    break;
                case "no":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_no.xml";
                    break;
                case "ro":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_ro.xml";
                    break;
                case "sk":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_sk.xml";
                    break;
                case "sl":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_sl.xml";
                    break;
                case "sv":
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_sv.xml";
                    break;
                default:
                    resourcePath = "BelraRel.Language.Help_en.rtf";
                    languageResourcePath = "BelraRel.Language.language_en.xml";
                    errorResourcePath = "BelraRel.Language.ErrorCodes_en.xml";
                    // Rewriting language makes LanguageCode report the language actually loaded,
                    // so an unknown code such as "xx" is stored as "en".
                    language = "en";
                    break;
            }


            // GetManifestResourceStream returns null when the name has no match in the assembly,
            // so every name in the switch must match an embedded resource exactly, including the
            // namespace prefix and case.
            // The XML sets only the Attribute properties. The three path and code properties are
            // filled in after deserializing, so values for them in the XML would be overwritten.
            LanguageObject lngFile;
            // The reader closes the resource stream with itself, also when deserializing throws.
            using (XmlReader xmlReader = XmlReader.Create(Assembly.GetExecutingAssembly().GetManifestResourceStream(languageResourcePath), new XmlReaderSettings { CloseInput = true }))
            {
                // The result is used without a null check, so the assignments below need a
                // non-null object back from Serializer.XMLDeserialize.
                lngFile = Serializer.XMLDeserialize(xmlReader);
            }
            // These assignments run after the using block has closed the reader and stream,
            // because the deserialized object does not need the stream any more.
            lngFile.LanguageCode = language;
            lngFile.ErrorCodesPath = errorResourcePath;
            lngFile.Helppath = resourcePath;

            return lngFile;
        }

        /// <summary>
        /// Manifest resource name of the help RTF, not a file system path; it is opened with
        /// GetManifestResourceStream on this assembly.
        /// </summary>
        public string Helppath { get; set; }
        /// <summary>
        /// Either the code passed to LanguageChange or "en" after the fallback; it can name a
        /// language whose labels are English, such as "it".
        /// </summary>
        public string LanguageCode { get; set; }
        /// <summary>
        /// Manifest resource name of the error-code XML; for each listed code it follows that code,
        /// except that "da" maps to the _dk resource.
        /// </summary>
        public string ErrorCodesPath { get; set; }

        #region  TAB DATA LOG

        /// <summary>
        /// Under XmlSerializer's default mapping each property name is also its element name in
        /// every language XML, so renaming a property means renaming that element in all of them.
        /// An element missing from the XML leaves its property null, and reading Text from a null
        /// property throws.
        /// </summary>
        public Attribute Open_lb { get; set; }

        public Attribute Open_tb { get; set; }

        public Attribute OpenCloseGroupsLabel { get; set; }

        // DataGrid

        public Attribute Timestamp { get; set; }

        public Attribute Date { get; set; }

        public Attribute Time { get; set; }

        public Attribute Error_Source { get; set; }

        public Attribute Error_Code { get; set; }

        public Attribute Error_Category { get; set; }

        public Attribute Description { get; set; }

        public Attribute ErrorAnalysis { get; set; }
        #endregion

        #region TAB RTDE
        // Time Filtering START
        public Attribute TimeSelection0 { get; set; }

        /// <summary>
        /// TimeSelection0 to TimeSelection4 are five separate properties rather than a collection,
        /// so the XML needs one element for each index.
        /// </summary>
        public Attribute TimeSelection1 { get; set; }

        public Attribute TimeSelection2 { get; set; }

        public Attribute TimeSelection3 { get; set; }

        public Attribute TimeSelection4 { get; set; }
        // Time Filtering END


        public Attribute ValuePresets { get; set; }

        public Attribute Elbow { get; set; }

        public Attribute Tool { get; set; }

        public Attribute IOs { get; set; }

        public Attribute RTDE_Save_btn { get; set; }

        public Attribute Frequency { get; set; }

        public Attribute EnableLiveView { get; set; }

        public Attribute ContinueRecord { get; set; }

        public Attribute AutoRecordTime { get; set; }

        /// <summary>
        /// From here on, the names keep their lowercase, underscore spelling, and XML element names
        /// are case-sensitive, so the elements must match that spelling exactly.
        /// </summary>
        public Attribute target_q { get; set; }

        public Attribute target_qd { get; set; }

        public Attribute target_qdd { get; set; }

        public Attribute target_current { get; set; }

        public Attribute target_moment { get; set; }

        public Attribute joint_control_output { get; set; }

        public Attribute target_TCP_pose { get; set; }

        public Attribute target_TCP_speed { get; set; }

        public Attribute actual_TCP_force { get; set; }

        public Attribute tcp_force_scalar { get; set; }

        public Attribute joint_temperatures { get; set; }

        public Attribute actual_execution_time { get; set; }

        public Attribute robot_mode { get; set; }

        public Attribute joint_mode { get; set; }

        public Attribute safety_mode { get; set; }

        public Attribute actual_tool_accelerometer { get; set; }

        public Attribute speed_scaling { get; set; }

        public Attribute target_speed_fraction { get; set; }

        public Attribute actual_momentum { get; set; }

        public Attribute actual_main_voltage { get; set; }

        public Attribute actual_robot_voltage { get; set; }

        public Attribute actual_robot_current { get; set; }

        public Attribute actual_joint_voltage { get; set; }

        public Attribute elbow_position { get; set; }

        public Attribute elbow_velocity { get; set; }

        public Attribute tool_temperature { get; set; }

        public Attribute tool_output_mode { get; set; }

        public Attribute tool_digital_output0_mode { get; set; }

        public Attribute tool_digital_output1_mode { get; set; }

        public Attribute tool_output_current { get; set; }

        public Attribute tool_mode { get; set; }

        public Attribute tool_analog_input_types { get; set; }

        public Attribute tool_analog_input0 { get; set; }

        public Attribute tool_analog_input1 { get; set; }

        public Attribute tool_output_voltage { get; set; }

        public Attribute io_current { get; set; }

        public Attribute analog_io_types { get; set; }

        public Attribute standard_analog_input0 { get; set; }

        public Attribute standard_analog_input1 { get; set; }

        public Attribute standard_analog_output0 { get; set; }

        public Attribute standard_analog_output1 { get; set; }

        public Attribute actual_digital_input_bits { get; set; }

        public Attribute actual_digital_output_bits { get; set; }

        /// <summary>
        /// Output and input bit registers each have two entries, split at 32 as their names state.
        /// </summary>
        public Attribute output_bit_registers0_to_31 { get; set; }

        public Attribute output_bit_registers32_to_63 { get; set; }

        public Attribute input_bit_registers0_to_31 { get; set; }

        public Attribute input_bit_registers32_to_63 { get; set; }

        /// <summary>
        /// The _X suffix is part of the name: there is one entry for each register kind, not one
        /// for each register index.
        /// </summary>
        public Attribute output_int_register_X { get; set; }

        public Attribute input_int_register_X { get; set; }

        public Attribute output_double_register_X { get; set; }

        public Attribute input_double_register_X { get; set; }

        #endregion

        #region FTP

        public Attribute FTPText { get; set; }

        public Attribute GetFTPData { get; set; }

        #endregion

        /// <summary>
        /// This property sits outside any region; regions only group code in the editor and have no
        /// effect on serialization.
        /// </summary>
        public Attribute HelpTB2 { get; set; }

        public Attribute Get_LogViewerLogfile { get; set; }


        #region MessageBoxes

        /// <summary>
        /// Message box texts reuse the Attribute type, so they have the same Text and ToolTip shape
        /// as control labels.
        /// </summary>
        public Attribute MSB_License_Expired { get; set; }

        public Attribute MSB_License_Invalid { get; set; }

        public Attribute MSB_FTP_OpenLogData { get; set; }

        public Attribute MSB_FTP_Download_NIO { get; set; }

        public Attribute MSB_FTP_Creating_NIO { get; set; }

        public Attribute MSB_EasterEgg { get; set; }

        #endregion

        public Attribute Logdata_StatusItems_Start_1 { get; set; }

        /// <summary>
        /// Keep this name exactly as spelled, because under default mapping it is the element name
        /// the XML must carry.
        /// </summary>
        public Attribute Logdata_StatusItems_Droped_1 { get; set; }

    }

    /// <summary>
    /// Inside BelraRel, the name Attribute resolves to this class ahead of System.Attribute from
    /// the using directive, so every property above is of this type.
    /// </summary>
    public class Attribute
    {
        /// <summary>
        /// This marker makes XmlSerializer read Text from an attribute of the property's element,
        /// as in Text="..." ToolTip="..." on a single element, rather than from a child element; a
        /// missing attribute leaves the value null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Text { get; set; }

        /// <summary>
        /// ToolTip is read the same way as Text, from an attribute on the same element, and it can
        /// be absent on its own.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ToolTip { get; set; }
    }
}
