namespace BelraRel
{
    /// <summary>
    /// Robot summary read from summary.log. The text fields hold whole lines, label included,
    /// and stay empty until read.
    /// </summary>
    public class RobotData
    {
        public string Serialnumber { get; set; } = "";
        public string PolyscopeVersion { get; set; } = "";
        public string Programm { get; set; } = "";
        /// <summary>
        /// 1 means not known; Request_Robot stores 3 (UR3), 5 (UR5), 0 (UR10) or 6 (UR16).
        /// </summary>
        public int RobotType { get; set; } = 1;
    }
}
