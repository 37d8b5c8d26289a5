using System;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Path = System.IO.Path;

namespace BelraRel
{
    /// <summary>
    /// One recorded sample from a log, with one property per field of the data transmission
    /// configuration. Many setters also write derived properties, so the order in which a reader
    /// assigns fields decides which derived values are correct.
    /// </summary>
    [Serializable]
    public class FlightrecordData
    {
        // configuration file entrys                
        public double Timestamp { get; set; }                           // the time since robot booted
        /// <summary>
        /// Unsigned, so a negative value cannot be held and parsing one fails rather than wrapping.
        /// </summary>
        public UInt32 Script_control_line { get; set; }                 // the source code line that ran the motion
        /// <summary>
        /// Separate from Timestamp and never derived from it in this class; whoever fills the
        /// sample must set both.
        /// </summary>
        public DateTime Timestamp_Realtime { get; set; }                // converted timestamp for graphical display 
        // Subpackage: joint_data
        private double target_q_0;
        /// <summary>
        /// Radians in; the setter also writes Target_q_D_0 in degrees. Example: 1.5708 gives about
        /// 90.0. Assigning Target_q_D_0 directly afterwards breaks the pairing.
        /// </summary>
        public double Target_q_0     
        { 
            get
            {
                return target_q_0;
            }
            set
            {
                this.target_q_0 = value;
                // 180 / Math.PI is a double division, so no integer truncation happens here. NaN
                // and infinity pass straight through.
                Target_q_D_0 = value * (180 / Math.PI);
            }
        }      // the target angular position for the joint
        private double target_q_1;   
        /// <summary>
        /// Same pairing as joint 0: this setter overwrites Target_q_D_1 on every assignment.
        /// </summary>
        public  double Target_q_1    
        { 
            get
            {
                return target_q_1;
            }
            set
            {
                this.target_q_1 = value;
                Target_q_D_1 = value *(180/Math.PI);
            }
        }      // the target angular position for the joint
        private double target_q_2;        
        public double Target_q_2     
        { 
            get
            {
                return target_q_2;
            }
            set
            {
                this.target_q_2 = value;
                Target_q_D_2 = value * (180 / Math.PI);
            }
        }      // the target angular position for the joint
        private double target_q_3;
        public double Target_q_3     
        { 
            get
            {
                return target_q_3;
            }
            set
            {
                this.target_q_3 = value;
                Target_q_D_3 = value * (180 / Math.PI);
            }
        }      // the target angular position for the joint
        private double target_q_4;
        public double Target_q_4     
        { 
            get
            {
                return target_q_4;
            }
            set
            {
                this.target_q_4 = value;
                Target_q_D_4 = value * (180 / Math.PI);
            }
        }      // the target angular position for the joint
        private double target_q_5;
        public double Target_q_5     
        { 
            get
            {
                return target_q_5;
            }
            set
            {
                this.target_q_5 = value;
                Target_q_D_5 = value * (180 / Math.PI);
            }
        }      // the target angular position for the joint
        /// <summary>
        /// Degree copies of Target_q_0..5. They are public setters only so the radian setters and
        /// data binding can write them; the radian property is the source of truth.
        /// </summary>
        public double Target_q_D_0   { get; set; }      // the target angular position for the joint
        public double Target_q_D_1   { get; set; }      // the target angular position for the joint
        public double Target_q_D_2   { get; set; }      // the target angular position for the joint
        public double Target_q_D_3   { get; set; }      // the target angular position for the joint
        public double Target_q_D_4   { get; set; }      // the target angular position for the joint
        public double Target_q_D_5   { get; set; }      // the target angular position for the joint
        private double target_qd_0;       
        /// <summary>
        /// Radians per second in; the setter writes Target_qd_D_0 in degrees per second. Example:
        /// 0.5 gives about 28.65.
        /// </summary>
        public double Target_qd_0    
        { 
            get
            {
                return target_qd_0;
            }
            set
            {
                this.target_qd_0 = value;
                Target_qd_D_0 = value * (180 / Math.PI);
            }
        }     // the target angular velocity for the joint
        private double target_qd_1;
        public double Target_qd_1    
        { 
            get
            {
                return target_qd_1;
            }
            set
            {
                this.target_qd_1 = value;
                Target_qd_D_1 = value * (180 / Math.PI);
            }
        }     // the target angular velocity for the joint
        private double target_qd_2;   
        public double Target_qd_2    
        { 
            get
            {
                return target_qd_2;
            }
            set
            {
                this.target_qd_2 = value;
                Target_qd_D_2 = value * (180 / Math.PI);
            }
        }     // the target angular velocity for the joint
        private double target_qd_3;
        public double Target_qd_3    
        { 
            get
            {
                return target_qd_3;
            }
            set
            {
                this.target_qd_3 = value;
                Target_qd_D_3 = value * (180 / Math.PI);
            }
        }     // the target angular velocity for the joint
        private double target_qd_4;  
        public double Target_qd_4    
        { 
            get
            {
                return target_qd_4;
            }
            set
            {
                this.target_qd_4 = value;
                Target_qd_D_4 = value * (180 / Math.PI);
            }
        }     // the target angular velocity for the joint
        private double target_qd_5;
        public double Target_qd_5    
        { 
            get
            {
                return target_qd_5;
            }
            set
            {
                this.target_qd_5 = value;
                Target_qd_D_5 = value * (180 / Math.PI);
            }
        }     // the target angular velocity for the joint
        /// <summary>
        /// Degree-per-second copies of Target_qd_0..5, always rewritten when the radian value is
        /// set.
        /// </summary>
        public double Target_qd_D_0  { get; set; }      // the target angular velocity for the joint
        public double Target_qd_D_1  { get; set; }      // the target angular velocity for the joint
        public double Target_qd_D_2  { get; set; }      // the target angular velocity for the joint
        public double Target_qd_D_3  { get; set; }      // the target angular velocity for the joint
        public double Target_qd_D_4  { get; set; }      // the target angular velocity for the joint
        public double Target_qd_D_5  { get; set; }      // the target angular velocity for the joint
        private double target_qdd_0;      
        /// <summary>
        /// Radians per second squared in; the setter mirrors the value into Target_qdd_D_0 with the
        /// same 180/pi factor. Example: -3.1416 gives about -180.0.
        /// </summary>
        public double Target_qdd_0   
        { 
            get
            {
                return target_qdd_0;
            }
            set
            {
                this.target_qdd_0 = value;
                Target_qdd_D_0 = value * (180 / Math.PI);
            }
        }    // the target angular acceleration for the joint
        private double target_qdd_1;      
        public double Target_qdd_1   
        { 
            get
            {
                return target_qdd_1;
            }
            set
            {
                this.target_qdd_1 = value;
                Target_qdd_D_1 = value * (180 / Math.PI);
            }
        }    // the target angular acceleration for the joint
        private double target_qdd_2;      
        public double Target_qdd_2   
        { 
            get
            {
                return target_qdd_2;
            }
            set
            {
                this.target_qdd_2 = value;
                Target_qdd_D_2 = value * (180 / Math.PI);
            }
        }    // the target angular acceleration for the joint
        private double target_qdd_3;       
        public double Target_qdd_3   
        { 
            get
            {
                return target_qdd_3;
            }
            set
            {
                this.target_qdd_3 = value;
                Target_qdd_D_3 = value * (180 / Math.PI);
            }
        }    // the target angular acceleration for the joint
        private double target_qdd_4;     
        public double Target_qdd_4   
        { 
            get
            {
                return target_qdd_4;
            }
            set
            {
                this.target_qdd_4 = value;
                Target_qdd_D_4 = value * (180 / Math.PI);
            }
        }    // the target angular acceleration for the joint
        private double target_qdd_5;
        public double Target_qdd_5   
        { 
            get
            {
                return target_qdd_5;
            }
            set
            {
                this.target_qdd_5 = value;
                Target_qdd_D_5 = value * (180 / Math.PI);
            }
        }    // the target angular acceleration for the joint
        /// <summary>
        /// Degree copies of Target_qdd_0..5, rewritten by the radian setters.
        /// </summary>
        public double Target_qdd_D_0 { get; set; }      // the target angular acceleration for the joint
        public double Target_qdd_D_1 { get; set; }      // the target angular acceleration for the joint
        public double Target_qdd_D_2 { get; set; }      // the target angular acceleration for the joint
        public double Target_qdd_D_3 { get; set; }      // the target angular acceleration for the joint
        public double Target_qdd_D_4 { get; set; }      // the target angular acceleration for the joint
        public double Target_qdd_D_5 { get; set; }      // the target angular acceleration for the joint
        /// <summary>
        /// Read by the Actual_current_window setters. Assign these before the window values, or the
        /// positive and negative bands are built on a stale or zero target.
        /// </summary>
        public double Target_current_0       { get; set; }          // the target motor current for the joint
        public double Target_current_1       { get; set; }          // the target motor current for the joint
        public double Target_current_2       { get; set; }          // the target motor current for the joint
        public double Target_current_3       { get; set; }          // the target motor current for the joint
        public double Target_current_4       { get; set; }          // the target motor current for the joint
        public double Target_current_5       { get; set; }          // the target motor current for the joint
        public double Target_moment_0        { get; set; }          // the target motor moment for the joint
        public double Target_moment_1        { get; set; }          // the target motor moment for the joint
        public double Target_moment_2        { get; set; }          // the target motor moment for the joint
        public double Target_moment_3        { get; set; }          // the target motor moment for the joint
        public double Target_moment_4        { get; set; }          // the target motor moment for the joint
        public double Target_moment_5        { get; set; }          // the target motor moment for the joint
        private double target_moment_window_0;
        /// <summary>
        /// The setter also stores the negated value in Target_moment_window_negative_0, giving a
        /// symmetric band for charting. Example: 12.5 gives -12.5.
        /// </summary>
        public double Target_moment_window_0 
        { 
            get
            {
                return target_moment_window_0;
            }
            set
            {
                this.target_moment_window_0 = value;
                Target_moment_window_negative_0 = -value;
            }
        }  // the target moment with window
        private double target_moment_window_1;
        public double Target_moment_window_1
        { 
            get
            {
                return target_moment_window_1;
            }
            set
            {
                this.target_moment_window_1 = value;
                Target_moment_window_negative_1 = -value;
            }
        }  // the target moment with window
        private double target_moment_window_2;
        public double Target_moment_window_2
        { 
            get
            {
                return target_moment_window_2;
            }
            set
            {
                this.target_moment_window_2 = value;
                Target_moment_window_negative_2 = -value;
            }
        }  // the target moment with window
        private double target_moment_window_3;
        public double Target_moment_window_3 
        { 
            get
            {
                return target_moment_window_3;
            }
            set
            {
                this.target_moment_window_3 = value;
                Target_moment_window_negative_3 = -value;
            }
        }  // the target moment with window
        private double target_moment_window_4;
        public double Target_moment_window_4 
        { 
            get
            {
                return target_moment_window_4;
            }
            set
            {
                this.target_moment_window_4 = value;
                Target_moment_window_negative_4 = -value;
            }
        }  // the target moment with window
        private double target_moment_window_5;
        public double Target_moment_window_5
        { 
            get
            {
                return target_moment_window_5;
            }
            set
            {
                this.target_moment_window_5 = value;
                Target_moment_window_negative_5 = -value;
            }
        }  // the target moment with window
        private double target_moment_window_0_negative;
        /// <summary>
        /// Written by Target_moment_window_0's setter. A direct assignment here holds only until
        /// the next set of the positive window.
        /// </summary>
        public double Target_moment_window_negative_0 
        { 
            get
            {
                return target_moment_window_0_negative;
            }
            set
            {
                this.target_moment_window_0_negative = value;
            }
        }  // the target moment with window
        private double target_moment_window_1_negative;
        public double Target_moment_window_negative_1 
        { 
            get
            {
                return target_moment_window_1_negative;
            }
            set
            {
                this.target_moment_window_1_negative = value;
            }
        }  // the target moment with window
        private double target_moment_window_2_negative;
        public double Target_moment_window_negative_2 
        { 
            get
            {
                return target_moment_window_2_negative;
            }
            set
            {
                this.target_moment_window_2_negative = value;
            }
        }  // the target moment with window
        private double target_moment_window_3_negative;
        public double Target_moment_window_negative_3 
        {
            get
            {
                return target_moment_window_3_negative;
            }
            set
            {
                this.target_moment_window_3_negative = value;
            }
        }  // the target moment with window
        private double target_moment_window_4_negative;
        public double Target_moment_window_negative_4
        { 
            get
            {
                return target_moment_window_4_negative;
            }
            set
            {
                this.target_moment_window_4_negative = value;
            }
        }  // the target moment with window
        private double target_moment_window_5_negative;
        public double Target_moment_window_negative_5
        { 
            get
            {
                return target_moment_window_5_negative;
            }
            set
            {
                this.target_moment_window_5_negative = value;
            }
        }  // the target moment with window
        private double actual_q_0; 
        /// <summary>
        /// Radians in; the setter writes Actual_q_D_0 in degrees. Example: -0.7854 gives about
        /// -45.0.
        /// </summary>
        public double Actual_q_0
        { 
            get
            {
                return actual_q_0;
            }
            set
            {
                this.actual_q_0 = value;
                Actual_q_D_0 = value * (180 / Math.PI);
            }
        }       // the actual angular position for the joint
        private double actual_q_1;        
        public double Actual_q_1     
        { 
            get
            {
                return actual_q_1;
            }
            set
            {
                this.actual_q_1 = value;
                Actual_q_D_1 = value * (180 / Math.PI);
            }
        }       // the actual angular position for the joint
        private double actual_q_2;        
        public double Actual_q_2     
        { 
            get
            {
                return actual_q_2;
            }
            set
            {
                this.actual_q_2 = value;
                Actual_q_D_2 = value * (180 / Math.PI);
            }
        }       // the actual angular position for the joint
        private double actual_q_3;       
        public double Actual_q_3     
        { 
            get
            {
                return actual_q_3;
            }
            set
            {
                this.actual_q_3 = value;
                Actual_q_D_3 = value * (180 / Math.PI);
            }
        }       // the actual angular position for the joint
        private double actual_q_4;        
        public double Actual_q_4     
        { 
            get
            {
                return actual_q_4;
            }
            set
            {
                this.actual_q_4 = value;
                Actual_q_D_4 = value * (180 / Math.PI);
            }
        }       // the actual angular position for the joint
        private double actual_q_5;        
        public double Actual_q_5     
        { 
            get
            {
                return actual_q_5;
            }
            set
            {
                this.actual_q_5 = value;
                Actual_q_D_5 = value * (180 / Math.PI);
            }
        }       // the actual angular position for the joint
        /// <summary>
        /// Degree copies of Actual_q_0..5, rewritten whenever the radian value is set.
        /// </summary>
        public double Actual_q_D_0   { get; set; }       // the actual angular position for the joint
        public double Actual_q_D_1   { get; set; }       // the actual angular position for the joint
        public double Actual_q_D_2   { get; set; }       // the actual angular position for the joint
        public double Actual_q_D_3   { get; set; }       // the actual angular position for the joint
        public double Actual_q_D_4   { get; set; }       // the actual angular position for the joint
        public double Actual_q_D_5   { get; set; }       // the actual angular position for the joint
        private double actual_qd_0;       
        /// <summary>
        /// Radians per second in; the setter mirrors the value into Actual_qd_D_0 in degrees per
        /// second.
        /// </summary>
        public double Actual_qd_0    
        { 
            get
            {
                return actual_qd_0;
            }
            set
            {
                this.actual_qd_0 = value;
                Actual_qd_D_0 = value * (180 / Math.PI);
            }
        }      // the actual angular velocity for the joint
        private double actual_qd_1;        
        public double Actual_qd_1    
        { 
            get
            {
                return actual_qd_1;
            }
            set
            {
                this.actual_qd_1 = value;
                Actual_qd_D_1 = value * (180 / Math.PI);
            }
        }      // the actual angular velocity for the joint
        private double actual_qd_2;
        public double Actual_qd_2    
        { 
            get
            {
                return actual_qd_2;
            }
            set
            {
                this.actual_qd_2 = value;
                Actual_qd_D_2 = value * (180 / Math.PI);
            }
        }      // the actual angular velocity for the joint
        private double actual_qd_3;      
        public double Actual_qd_3    
        { 
            get
            {
                return actual_qd_3;
            }
            set
            {
                this.actual_qd_3 = value;
                Actual_qd_D_3 = value * (180 / Math.PI);
            }
        }      // the actual angular velocity for the joint
        private double actual_qd_4;
        public double Actual_qd_4    
        { 
            get
            {
                return actual_qd_4;
            }
            set
            {
                this.actual_qd_4 = value;
                Actual_qd_D_4 = value * (180 / Math.PI);
            }
        }      // the actual angular velocity for the joint
        private double actual_qd_5;
        public double Actual_qd_5    
        { 
            get
            {
                return actual_qd_5;
            }
            set
            {
                this.actual_qd_5 = value;
                Actual_qd_D_5 = value * (180 / Math.PI);
            }
        }      // the actual angular velocity for the joint
        /// <summary>
        /// Degree-per-second copies of Actual_qd_0..5, rewritten by the radian setters.
        /// </summary>
        public double Actual_qd_D_0  { get; set; }      // the actual angular velocity for the joint
        public double Actual_qd_D_1  { get; set; }      // the actual angular velocity for the joint
        public double Actual_qd_D_2  { get; set; }      // the actual angular velocity for the joint
        public double Actual_qd_D_3  { get; set; }      // the actual angular velocity for the joint
        public double Actual_qd_D_4  { get; set; }      // the actual angular velocity for the joint
        public double Actual_qd_D_5  { get; set; }      // the actual angular velocity for the joint
        public double Actual_current_0       { get; set; }           // the actual motor current for the joint
        public double Actual_current_1       { get; set; }           // the actual motor current for the joint
        public double Actual_current_2       { get; set; }           // the actual motor current for the joint
        public double Actual_current_3       { get; set; }           // the actual motor current for the joint
        public double Actual_current_4       { get; set; }           // the actual motor current for the joint
        public double Actual_current_5       { get; set; }           // the actual motor current for the joint
        public double Joint_control_output_0 { get; set; }           // the control output for the joint
        public double Joint_control_output_1 { get; set; }           // the control output for the joint
        public double Joint_control_output_2 { get; set; }           // the control output for the joint
        public double Joint_control_output_3 { get; set; }           // the control output for the joint
        public double Joint_control_output_4 { get; set; }           // the control output for the joint
        public double Joint_control_output_5 { get; set; }           // the control output for the joint
        // Subpackage: cartesian_info
        public double Actual_TCP_pose_0      { get; set; }          // the cartesian position of the TCP
        public double Actual_TCP_pose_1      { get; set; }           // the cartesian position of the TCP
        public double Actual_TCP_pose_2      { get; set; }           // the cartesian position of the TCP
        public double Actual_TCP_pose_3      { get; set; }           // the cartesian position of the TCP
        public double Actual_TCP_pose_4      { get; set; }           // the cartesian position of the TCP
        public double Actual_TCP_pose_5      { get; set; }           // the cartesian position of the TCP
        public double Actual_TCP_speed_0     { get; set; }           // the cartesian speed of the TCP
        public double Actual_TCP_speed_1     { get; set; }           // the cartesian speed of the TCP
        public double Actual_TCP_speed_2     { get; set; }           // the cartesian speed of the TCP
        public double Actual_TCP_speed_3     { get; set; }           // the cartesian speed of the TCP
        public double Actual_TCP_speed_4     { get; set; }           // the cartesian speed of the TCP
        public double Actual_TCP_speed_5     { get; set; }           // the cartesian speed of the TCP
        public double Actual_TCP_force_0     { get; set; }           // the cartesian force at TCP
        public double Actual_TCP_force_1     { get; set; }           // the cartesian force at TCP
        public double Actual_TCP_force_2     { get; set; }           // the cartesian force at TCP
        public double Actual_TCP_force_3     { get; set; }           // the cartesian force at TCP
        public double Actual_TCP_force_4     { get; set; }           // the cartesian force at TCP
        public double Actual_TCP_force_5     { get; set; }           // the cartesian force at TCP
        public double FT_raw_wrench_0        { get; set; }           // the wrench from the raw measurement from the CB3 force torque sensor transformed in the base frame of the robot
        public double FT_raw_wrench_1        { get; set; }           // the wrench from the raw measurement from the CB3 force torque sensor transformed in the base frame of the robot
        public double FT_raw_wrench_2        { get; set; }           // the wrench from the raw measurement from the CB3 force torque sensor transformed in the base frame of the robot
        public double FT_raw_wrench_3        { get; set; }           // the wrench from the raw measurement from the CB3 force torque sensor transformed in the base frame of the robot
        public double FT_raw_wrench_4        { get; set; }           // the wrench from the raw measurement from the CB3 force torque sensor transformed in the base frame of the robot
        public double FT_raw_wrench_5        { get; set; }           // the wrench from the raw measurement from the CB3 force torque sensor transformed in the base frame of the robot
        public double Target_TCP_pose_0      { get; set; }           // the target cartesian position of the TCP
        public double Target_TCP_pose_1      { get; set; }           // the target cartesian position of the TCP
        public double Target_TCP_pose_2      { get; set; }           // the target cartesian position of the TCP
        public double Target_TCP_pose_3      { get; set; }           // the target cartesian position of the TCP
        public double Target_TCP_pose_4      { get; set; }           // the target cartesian position of the TCP
        public double Target_TCP_pose_5      { get; set; }           // the target cartesian position of the TCP
        public double Target_TCP_speed_0     { get; set; }           // the target cartesian speed of the TCP
        public double Target_TCP_speed_1     { get; set; }           // the target cartesian speed of the TCP
        public double Target_TCP_speed_2     { get; set; }           // the target cartesian speed of the TCP
        public double Target_TCP_speed_3     { get; set; }           // the target cartesian speed of the TCP
        public double Target_TCP_speed_4     { get; set; }           // the target cartesian speed of the TCP
        public double Target_TCP_speed_5     { get; set; }           // the target cartesian speed of the TCP
        // Subpackage: joint_temperature_data
        public double Joint_temperatures_0   { get; set; }              // the temperature in the joints [deg C]
        public double Joint_temperatures_1   { get; set; }              // the temperature in the joints [deg C]
        public double Joint_temperatures_2   { get; set; }              // the temperature in the joints [deg C]
        public double Joint_temperatures_3   { get; set; }              // the temperature in the joints [deg C]
        public double Joint_temperatures_4   { get; set; }              // the temperature in the joints [deg C]
        public double Joint_temperatures_5   { get; set; }              // the temperature in the joints [deg C]
        // robot status data
        public double Actual_execution_time { get; set; }                // the time of the current program execution since the last program start
        public double Target_execution_time { get; set; }                // the time of the expected execution time
        /// <summary>
        /// Stored as double although the values are integer codes, so compare after rounding or
        /// casting rather than with exact equality on parsed text.
        /// </summary>
        public double Robot_mode     { get; set; }                       // the mode of the robot 0 = disconnected, 1 = confirm safety, 2 = booting, 3 = power off, 4 = power on, 5 = idle ste, 6 = back drivable , 7 = running, 8 = updating firmware, 255 = rebooting
        public double Safety_mode    { get; set; }                       // Safety mode 1 = Normal mode, 2 = reduced, 3 = protective stop, 6 = system E stop, 7 = robot E stop, 9 = violation, 10 = fault, 11 = Safeguard stop, 4 = recovery mode
        /// <summary>
        /// Joint mode codes are integers held as doubles, like Robot_mode.
        /// </summary>
        public double Joint_mode_0           { get; set; }          // the mode of the joints 236 = backdrive, 253 = part_backdrive, 255 = part_freedrive, 237 = freedrive, 245 = exeeds_sticky_limit, 246 = exeed_self_collision_limit, 247 = motor_encoder_faulty, 248 = motor_temp_limit_error_backdrive, 249 = motor_temp_limit_error_running, 250 = motor_current_mode_error, 251 = joint_initialisation_mode, 252 = joint_initialisation_backdrive, 254 = joint_idle_mode, 1 = joint_calibration_initialisation, 2 = joint_calibration, 3 = joint_calibration_done, 242 = boot_loader, 243 = busy_with_firmware_update, 244 = firmware_update_done_bootloader, 255 = part_freedrive
        public double Joint_mode_1           { get; set; }          // the mode of the joints 1 = initialisation, 2 = boot init, 236 = backdrive, 253 = part_backdrive, 255 = part_freedrive, 237 = freedrive, 242 = boot_loader, 243 = busy_with_firmware_update, 244 = firmware_update_done_bootloader, 245 = exeeds_sticky_limit, 246 = exeed_self_collision_limit, 247 = motor_encoder_faulty, 248 = motor_temp_limit_error_backdrive, 249 = motor_temp_limit_error_running, 250 = motor_current_mode_error, 251 = joint_initialisation_mode, 252 = joint_initialisation_backdrive, 254 = joint_idle_mode
        public double Joint_mode_2           { get; set; }          // the mode of the joints
        public double Joint_mode_3           { get; set; }          // the mode of the joints
        public double Joint_mode_4           { get; set; }          // the mode of the joints
        public double Joint_mode_5           { get; set; }          // the mode of the joints
        // datafields for log files versions above 5.5 
        private double actual_current_window_0;
        /// <summary>
        /// Setting this also sets both band properties, which add and subtract this value around
        /// Target_current_0. Example: Target_current_0 = 2.0 and a window of 0.3 give a band of 2.3
        /// and 1.7.
        /// </summary>
        public double Actual_current_window_0
        { 
            get
            {
                return actual_current_window_0;
            }
            set
            {
                this.actual_current_window_0 = value;
                // Passes the raw window value; the band setter itself adds the target current.
                Actual_current_window_positiv_0 = value;
                Actual_current_window_negative_0 = value;
            }
        }         // the actual motor current smoothed
        private double actual_current_window_1;
        public double Actual_current_window_1 
        { 
            get
            {
                return actual_current_window_1;
            }
            set
            {
                this.actual_current_window_1 = value;
                Actual_current_window_positiv_1 = value;
                Actual_current_window_negative_1 = value;
            }
        }         // the actual motor current smoothed
        private double actual_current_window_2;
        public double Actual_current_window_2
        { 
            get
            {
                return actual_current_window_2;
            }
            set
            {
                this.actual_current_window_2 = value;
                Actual_current_window_positiv_2 = value;
                Actual_current_window_negative_2 = value;
            }
        }         // the actual motor current smoothed
        private double actual_current_window_3;
        public double Actual_current_window_3
        { 
            get
            {
                return actual_current_window_3;
            }
            set
            {
                this.actual_current_window_3 = value;
                Actual_current_window_positiv_3 = value;
                Actual_current_window_negative_3 = value;
            }
        }         // the actual motor current smoothed
        private double actual_current_window_4;
        public double Actual_current_window_4 
        { 
            get
            {
                return actual_current_window_4;
            }
            set
            {
                this.actual_current_window_4 = value;
                Actual_current_window_positiv_4 = value;
                Actual_current_window_negative_4 = value;
            }
        }         // the actual motor current smoothed
        private double actual_current_window_5;
        public double Actual_current_window_5
        { 
            get
            {
                return actual_current_window_5;
            }
            set
            {
                this.actual_current_window_5 = value;
                Actual_current_window_positiv_5 = value;
                Actual_current_window_negative_5 = value;
            }
        }         // the actual motor current smoothed
        private double actual_current_window_positiv_0;
        /// <summary>
        /// The setter stores Target_current_0 + value, not value, so the getter never returns what
        /// was assigned. Assigning the result back into itself adds the target a second time.
        /// </summary>
        public double Actual_current_window_positiv_0 
        { 
            get
            {
                return actual_current_window_positiv_0;
            }
            set
            {
                // Reads Target_current_0 at the moment of assignment; later changes to the target
                // current do not update this band.
                this.actual_current_window_positiv_0 = Target_current_0 + value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_positiv_1;
        public double Actual_current_window_positiv_1
        { 
            get
            {
                return actual_current_window_positiv_1;
            }
            set
            {
                this.actual_current_window_positiv_1 = Target_current_1 + value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_positiv_2;
        public double Actual_current_window_positiv_2
        { 
            get
            {
                return actual_current_window_positiv_2;
            }
            set
            {
                this.actual_current_window_positiv_2 = Target_current_2 + value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_positiv_3;
        public double Actual_current_window_positiv_3
        { 
            get
            {
                return actual_current_window_positiv_3;
            }
            set
            {
                this.actual_current_window_positiv_3 = Target_current_3 + value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_positiv_4;
        public double Actual_current_window_positiv_4
        { 
            get
            {
                return actual_current_window_positiv_4;
            }
            set
            {
                this.actual_current_window_positiv_4 = Target_current_4 + value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_positiv_5;
        public double Actual_current_window_positiv_5
        { 
            get
            {
                return actual_current_window_positiv_5;
            }
            set
            {
                this.actual_current_window_positiv_5 = Target_current_5 + value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_negative_0;
        /// <summary>
        /// The setter stores Target_current_0 - value. Example: target 2.0 and value 0.3 give 1.7.
        /// It is not recomputed when the target changes.
        /// </summary>
        public double Actual_current_window_negative_0
        { 
            get
            {
                return actual_current_window_negative_0;
            }
            set
            {
                // Subtracts from the target, so a negative window gives a lower band above the
                // upper band.
                this.actual_current_window_negative_0 = Target_current_0 - value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_negative_1;
        public double Actual_current_window_negative_1
        { 
            get
            {
                return actual_current_window_negative_1;
            }
            set
            {
                this.actual_current_window_negative_1 = Target_current_1 - value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_negative_2;
        public double Actual_current_window_negative_2
        { 
            get
            {
                return actual_current_window_negative_2;
            }
            set
            {
                this.actual_current_window_negative_2 = Target_current_2 - value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_negative_3;
        public double Actual_current_window_negative_3
        { 
            get
            {
                return actual_current_window_negative_3;
            }
            set
            {
                this.actual_current_window_negative_3 = Target_current_3 - value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_negative_4;
        public double Actual_current_window_negative_4
        { 
            get
            {
                return actual_current_window_negative_4;
            }
            set
            {
                this.actual_current_window_negative_4 = Target_current_4 - value;
            }
        }   // the actual motor current smoothed
        private double actual_current_window_negative_5;
        public double Actual_current_window_negative_5
        { 
            get
            {
                return actual_current_window_negative_5;
            }
            set
            {
                this.actual_current_window_negative_5 = Target_current_5 - value;
            }
        }   // the actual motor current smoothed
        public double Actual_tool_accelerometer_0           { get; set; }        // the measured acceleration experienced by the tool
        public double Actual_tool_accelerometer_1           { get; set; }        // the measured acceleration experienced by the tool
        public double Actual_tool_accelerometer_2           { get; set; }        // the measured acceleration experienced by the tool

        /// <summary>
        /// Int rather than double, so fractional rotations in the source cannot be kept here.
        /// </summary>
        public int Actual_motor_commutation_position_0       { get; set; }       // the amount of rotor rotations since last commutation. A position = number of full rotations
        public int Actual_motor_commutation_position_1       { get; set; }       // the amount of rotor rotations since last commutation. A position = number of full rotations
        public int Actual_motor_commutation_position_2       { get; set; }       // the amount of rotor rotations since last commutation. A position = number of full rotations
        public int Actual_motor_commutation_position_3       { get; set; }       // the amount of rotor rotations since last commutation. A position = number of full rotations
        public int Actual_motor_commutation_position_4       { get; set; }       // the amount of rotor rotations since last commutation. A position = number of full rotations
        public int Actual_motor_commutation_position_5       { get; set; }       // the amount of rotor rotations since last commutation. A position = number of full rotations
        public double Speed_scaling             { get; set; }                // the scaling factor of the trajectory speed
        public double Target_speed_fraction     { get; set; }                // the fraction of the target speed 
        public double Actual_momentum            { get; set; }               // the linear momentum in the base frame
        /// <summary>
        /// Unsigned 32-bit; a parsed value outside 0..4294967295 fails rather than wrapping.
        /// </summary>
        public UInt32 Motor_command              { get; set; }               // the commands to be given the drive board to execute (not included queries).
        public double Actual_main_voltage        { get; set; }               // the main voltage on the control board
        public double Actual_robot_voltage       { get; set; }               // feachback from joint PSU communication board
        public double Actual_robot_current       { get; set; }               // feachback from joint PSU communication board
        public double Actual_joint_voltage_0 { get; set; }                   // the joint voltage out put from the joint
        public double Actual_joint_voltage_1 { get; set; }                   // the joint voltage out put from the joint
        public double Actual_joint_voltage_2 { get; set; }                   // the joint voltage out put from the joint
        public double Actual_joint_voltage_3 { get; set; }                   // the joint voltage out put from the joint
        public double Actual_joint_voltage_4 { get; set; }                   // the joint voltage out put from the joint
        public double Actual_joint_voltage_5 { get; set; }                   // the joint voltage out put from the joint
        /// <summary>
        /// Bit field held as a double. Convert to an integer type before masking; doubles hold
        /// integers exactly only up to 2^53.
        /// </summary>
        public double Actual_digital_input_bits        { get; set; }
        /// <summary>
        /// Held as a double like the inputs, so cast before testing individual bits.
        /// </summary>
        public double Actual_digital_output_bits       { get; set; }                               // current state of all digital output signals
        public UInt32 Runtime_state              { get; set; }               // the runtime state enum of the controller
        public double Elbow_position_x { get; set; }                         // the position of the elbow configuration joint in cartesian space
        public double Elbow_position_y { get; set; }                         // the position of the elbow configuration joint in cartesian space
        public double Elbow_position_z { get; set; }                         // the position of the elbow configuration joint in cartesian space
        public double Elbow_velocity_x { get; set; }                         // the velocity of the elbow configuration joint in cartesian space used by the safety part. 
        public double Elbow_velocity_y { get; set; }                         // the velocity of the elbow configuration joint in cartesian space used by the safety part. 
        public double Elbow_velocity_z { get; set; }                         // the velocity of the elbow configuration joint in cartesian space used by the safety part. 
        public UInt32 Robot_status_bits { get; set; }                // Robot status flags represented in binary coded bits
        public UInt32 Safety_status_bits { get; set; }               // Safety status flags represented in binary coded bits
        /// <summary>
        /// Packed field; decode it with shifts and masks, not arithmetic.
        /// </summary>
        public UInt32 Analog_io_types {get; set;}                            // current setting of the analog io bits 4 bits per input. From LSB: AI[0], AI[1], AO[0], AO[1] 0: Current [4-20mA], 1: Voltage [0-10V]
        public double Standard_analog_input0 { get; set; }                   // standard analog input data
        public double Standard_analog_input1 { get; set; }                   // standard analog input data
        public double Standard_analog_output0 { get; set; }                  // standard analog output data
        public double Standard_analog_output1 { get; set; }                  // standard analog output data
        public double Io_current { get; set; }                               // total output current from analog + digital outputs
        public UInt32 Tool_mode { get; set; }                        // tool mode
        /// <summary>
        /// Packed field; shift by 2 per input and mask with 0x3 to read one input's type.
        /// </summary>
        public UInt32 Tool_analog_input_types { get; set; }          // the analog io bits 2 bit per input. From LSB: 0: not used, 1: voltage, 2: current
        public double Tool_analog_input0 { get; set; }                       // analog input on the tool
        public double Tool_analog_input1 { get; set; }                       // analog input on the tool
        /// <summary>
        /// Signed int, unlike the other tool fields, so parsing must accept a negative text.
        /// </summary>
        public Int32  Tool_output_voltage { get; set; }              // tool voltage 
        public double Tool_output_current { get; set; }                      // tool current
        public double Tool_temperature { get; set; }                         // tool temperature
        public double Tcp_force_scalar { get; set; }                         // external TCP force

        public UInt32 Tool_output_mode { get; set; }                 // tool output mode
        public UInt32 Tool_digital_output0_mode { get; set; }        // tool digital output mode
        public UInt32 Tool_digital_output1_mode { get; set; }        // tool digital output mode

        public UInt32 SCB_command { get; set; }                      // the scb command byte 0: (bit 0) 0x00 = disable, 0x01 = rised, 0x07, power cylce

        /// <summary>
        /// Registers 0..31 and 32..63 are split across two UInt32 values, so bit n of the 64 lives
        /// in the second field at n - 32.
        /// </summary>
        public UInt32 Output_bit_registers0_to_31 { get; set; }      // the bitset of the output bits (not including standard and tool digital out)
        public UInt32 Output_bit_registers32_to_63 { get; set; }     // the bitset of the output bits (not including standard and tool digital out)
        public UInt32 Input_bit_registers0_to_31 { get; set; }       // the bitset of the input bits (not including standard and tool digital out)
        public UInt32 Input_bit_registers32_to_63 { get; set; }      // the bitset of the input bits (not including standard and tool digital out)
        /// <summary>
        /// A single int per direction; only one register of each kind is kept per sample.
        /// </summary>
        public int Output_int_register_X { get; set; }               // register contents of output int register X
        public int Input_int_register_X  { get; set; }               // register contents of input int register X
        public double Output_double_register_X { get; set; }         // register contents of output double register X
        public double Input_double_register_X  { get; set; }         // register contents of input double register X
        private double payload; 
        /// <summary>
        /// Plain wrapper around the payload field with no derived values, unlike the joint
        /// properties.
        /// </summary>
        public double Payload                    
        {
            get
            {
                return payload;
            }
            set
            {
                this.payload = value;
            }
        }   // the payload in the base frame of the robot
        /// <summary>
        /// The three CoG values and six inertia terms only make sense together with Payload from
        /// the same sample.
        /// </summary>
        public double CoG_X                      { get; set; }               // the x coordinate of the center of gravity
        public double CoG_Y                      { get; set; }               // the y coordinate of the center of gravity
        public double CoG_Z                      { get; set; }               // the z coordinate of the center of gravity
        public double Ixx { get; set; }                                      // the inertia of the payload in the base frame of the robot relative to the COG
        public double Iyy { get; set; }                                      // the inertia of the payload in the base frame of the robot relative to the COG
        public double Izz { get; set; }                                      // the inertia of the payload in the base frame of the robot relative to the COG
        public double Ixy { get; set; }                                      // the inertia of the payload in the base frame of the robot relative to the COG
        public double Ixz { get; set; }                                      // the inertia of the payload in the base frame of the robot relative to the COG
        public double Iyz { get; set; }                                      // the inertia of the payload in the base frame of the robot relative to the COG

        /// <summary>
        /// Leaves every value at zero, so derived degree and band values are consistent only once
        /// their source setters run.
        /// </summary>
        public FlightrecordData() { }
    }
}
