/*
 * Holds one drive parameter set as an editable document with four kinds of data: range parameters
 * (text limits plus raw integers), list parameters (an index into a text list), read-only group 0
 * status values, and two extra groups of raw integers. Data arrives in one of two ways. From a
 * saved file, the constructor splits '#'-separated fields and an optional '$' tail, and
 * Read_ParaSet_File or Read_ParaSet_File_Old then fills the per-parameter slots. From raw
 * integers, DecodeReply parses them and the Write*_IV methods store them. Display text is made
 * from the raw integers by scaling with the decimal count and dropping one decimal once a value
 * reaches the boundary digit count; Hz and rpm conversions use PFactor. SaveDocument writes the
 * same '#' layout back. The per-group inner arrays and reserved rows start unassigned, so they
 * must be filled before the readers and writers index them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Globalization;
using Microsoft.Win32;

namespace SolriTo
{
	public class ParaDoc_Drive:IDisposable
	{
		/// <summary>
		/// DEFAULTFILENAME is the DocumentName given by the (language, powerUnit) constructor, kept
		/// until a caller sets a real file name.
		/// </summary>
		public const String DEFAULTFILENAME="Untitled";
		/// <summary>
		/// NUMBER_GROUPS sizes every per-group table (RangeParameters, ListParameters, the
		/// description arrays, NUMBER_RANGEPARAS, NUMBER_LISTPARAS), so group indexes run from 0 to
		/// 3 throughout.
		/// </summary>
		public const int NUMBER_GROUPS=4;
		/// <summary>
		/// NUMBER_EXTRAGROUPS together with PARANUMBER_GROUP5 and PARANUMBER_GROUP6 fixes the shape
		/// of Group5_6_Parameters_IV at two rows of 20. A saved file's '$' tail must therefore hold
		/// at least 40 values.
		/// </summary>
		public const int NUMBER_EXTRAGROUPS=2;
		public const int PARANUMBER_GROUP5=20;
		public const int PARANUMBER_GROUP6=20;
		public const int COMMONACCESSCODE=702;
		/// <summary>
		/// This single character also separates the extra-group values after '$' in a saved file.
		/// The file constructor splits on it, while Write_ParaSet_File appends a literal '*', so
		/// the two must stay the same character.
		/// </summary>
		public const String MARK_MODIFIED="*";
		public const String KW="kW";
		public const String HP="HP";
		public const String LANGUAGEDEFAULT="English (Default)";
		public const String POWERUNITDEFAULT=KW;
		public const String SECOND="s";
		public const String RPM="rpm";
		public const String HZ="Hz";
		public const String V="V";
		public const String A="A";
		public const String PERCENT="%";
		public const String RESERVED="Reserved";
		public const String VOLTAGE_115="115V";
		public const String VOLTAGE_230="230V";
		public const String VOLTAGE_400="400V";
		public const String VOLTAGE_460="460V";
		public const String VOLTAGE_525="525V";
		public const String VOLTAGE_575="575V";
		/// <summary>
		/// These are static fields rather than constants, so their values can be reassigned at run
		/// time.
		/// </summary>
		public static int DISPLAYSYMBOL_HOUR=104;
		public static int DISPLAYSYMBOL_HIGHVOLTAGE=52;

		/// <summary>
		/// The values 1 to 6 follow the order of the VOLTAGE_* strings from 115V to 575V, while
		/// V_Low and V_High sit apart at 50 and 52.
		/// </summary>
		public enum VoltageRating
		{
			V_115=1,
			V_230,
			V_400,
			V_460,
			V_525,
			V_575,
			V_Low=50,
			V_High=52
		};

		/// <summary>
		/// Each member's value equals the number in its name, so WriteRangePara_IV can compare a
		/// plain int version against (int)DSPVersion.DSP_220.
		/// </summary>
		public enum DSPVersion
		{
			DSP_101=101,
			DSP_102=102,
			DSP_103=103,
			DSP_104=104,
			DSP_200=200,
			DSP_220=220,
			DSP_221=221
		}
	
		/// <summary>
		/// PN_G0 numbers group 0 parameters from 1, matching the ParaNO stored in Group0Parameters.
		/// PI_G0 below gives the 0-based array index of the same parameter, so each PI_G0 member is
		/// one less than its PN_G0 namesake.
		/// </summary>
		public enum PN_G0
		{
			P001=1,
			P002,
			P003,
			P004,
			P005,
			P006,
			P007,
			P008,
			P009,
			P010,
			P011,
			P012,
			P013,
			P014,
			P015,
			P016,
			P017,
			P018,
			P019,
			P020,
			P021,
			P022,
			P023,
			P024,
			P025,
			P026,
			P027,
			P028,
			P029,
			P030,
			P031
		};

		/// <summary>
		/// PI_G0 indexes Group0Parameters directly; for example (int)PI_G0.P004 is 3, the slot
		/// whose ParaNO becomes 4.
		/// </summary>
		public enum PI_G0
		{
			P001=0,
			P002,
			P003,
			P004,
			P005,
			P006,
			P007,
			P008,
			P009,
			P010,
			P011,
			P012,
			P013,
			P014,
			P015,
			P016,
			P017,
			P018,
			P019,
			P020,
			P021,
			P022,
			P023,
			P024,
			P025,
			P026,
			P027,
			P028,
			P029,
			P030,
			P031
		};

		/// <summary>
		/// P101 to P114 take the values 1 to 14, then numbering restarts at 131 for P1131 to P1134,
		/// so those four do not follow on from 14.
		/// </summary>
		public enum PN_G1
		{
			P101=1,
			P102,
			P103,
			P104,
			P105,
			P106,
			P107,
			P108,
			P109,
			P110,
			P111,
			P112,
			P113,
			P114,
			P1131 = 131,
			P1132,
			P1133,
			P1134
		};
		/// <summary>
		/// P201 to P240 take the values 1 to 40, with P212H and P214H on 12 and 14. P212L and P214L
		/// take the separate values 121 and 141, so code comparing ParaNO meets them outside the 1
		/// to 40 run. P224 is 24, the value Display_ListPara_EditForm_DefaultSelection tests for.
		/// </summary>
		public enum PN_G2
		{
			P201=1,
			P202,
			P203,
			P204,
			P205,
			P206,
			P207,
			P208,
			P209,
            P210,
            P211,
            P212H,
            P213,
            P214H,
			P215,
			P216,
			P217,
			P218,
			P219,
			P220,
			P221,
			P222,
			P223,
			P224,
			P225,
			P226,
			P227,
			P228,
			P229,
			P230,
			P231,
			P232,
			P233,
			P234,
			P235,
			P236,
			P237,
			P238,
			P239,
			P240,
			P212L=121,
			P214L=141
		};
		public enum PN_G3
		{
			P301=1,
			P302,
			P303,
			P304,
			P305,
			P306,
			P307,
			P308,
			P309,
			P310
		};
		public enum PN_G4
		{
			P401=1,
			P402,
			P403,
			P404,
			P405,
			P406,
			P407,
			P408,
			P409,
			P410
		};

		/// <summary>
		/// PN_G7 is protected, unlike the other PN enums, and numbers P701 to P713 as 1 to 13.
		/// </summary>
		protected enum PN_G7
		{
			P701=1,
			P702,
			P703,
			P704,
			P705,
			P706,
			P707,
			P708,
			P709,
			P710,
			P711,
			P712,
			P713
		};

		/// <summary>
		/// GN holds group numbers as shown to the user (0 to 4 and 7). GI holds the array index of
		/// the same group, with group 1 at index 0, so GI.GROUP3 is 2 and GI.GROUP7 is 6.
		/// </summary>
		public enum GN
		{
			GROUP0=0,
			GROUP1,
			GROUP2,
			GROUP3,
			GROUP4,
			GROUP7=7
		};

		public enum GI
		{
			GROUP1=0,
			GROUP2,
			GROUP3,
			GROUP4,
			GROUP7=6
		};

		/// <summary>
		/// One entry per group, each an index into a six-column switching-frequency row; 2, 1 and 0
		/// select the "16 kHz", "8 kHz" and "4 kHz" columns of the first P224List_S1_S2_230 row.
		/// </summary>
		protected int[]P224_DefaultIndex=new int[NUMBER_GROUPS]
															 {2,
															 1,
															 0,
															 0};
		/// <summary>
		/// Every row keeps the same six columns (4, 8, 16, 24, 32 kHz, Auto) and fills unavailable
		/// frequencies with "Empty" instead of removing them, so a column index means the same
		/// frequency in every row. Row 2 here offers only 16, 24, 32 kHz and Auto.
		/// </summary>
		protected string[][]P224List_S1_S2_230=new string[][]
															   {new string[] {"4 kHz","8 kHz","16 kHz","24 kHz","32 kHz","Auto"},
															   new string[] {"Empty","8 kHz","16 kHz","24 kHz","32 kHz","Auto"},
															   new string[] {"Empty","Empty","16 kHz","24 kHz","32 kHz","Auto"},
															   new string[] {"Empty","Empty","Empty","24 kHz","32 kHz","Auto"},
															   new string[] {"Empty","Empty","Empty","Empty","32 kHz","Auto"}};
		/// <summary>
		/// Holds the same rows as P224List_S1_S2_230 in a separate array, so editing one table
		/// leaves the other unchanged.
		/// </summary>
		protected string[][]P224List_S2_400=new string[][]
															 {new string[] {"4 kHz","8 kHz","16 kHz","24 kHz","32 kHz","Auto"},
															 new string[] {"Empty","8 kHz","16 kHz","24 kHz","32 kHz","Auto"},
															 new string[] {"Empty","Empty","16 kHz","24 kHz","32 kHz","Auto"},
															 new string[] {"Empty","Empty","Empty","24 kHz","32 kHz","Auto"},
															 new string[] {"Empty","Empty","Empty","Empty","32 kHz","Auto"}};
		/// <summary>
		/// The 32 kHz column reads "Empty" in every row of this four-row table. Its last two rows
		/// are identical, both leaving only 24 kHz and Auto.
		/// </summary>
		protected string[][]P224List_S34=new string[][]
														{new string[] {"4 kHz","8 kHz","16 kHz","24 kHz","Empty","Auto"},
														new string[] {"Empty","Empty","16 kHz","24 kHz","Empty","Auto"},
														new string[] {"Empty","Empty","Empty","24 kHz","Empty","Auto"},
														new string[] {"Empty","Empty","Empty","24 kHz","Empty","Auto"}};
		/// <summary>
		/// A single flat row rather than a jagged table, offering 4, 8 and 16 kHz plus Auto, with
		/// the 24 and 32 kHz columns blanked.
		/// </summary>
		protected string[]P224_VTC_List_S34=new string[]
															 {"4 kHz","8 kHz","16 kHz","Empty","Empty","Auto"};
		/// <summary>
		/// The 24 and 32 kHz columns are blanked in all three rows; the third row leaves only 16
		/// kHz and Auto.
		/// </summary>
		protected string[][]P224List_S56=new string[][]
														{new string[] {"4 kHz","8 kHz","16 kHz","Empty","Empty","Auto"},
														new string[] {"Empty","8 kHz","16 kHz","Empty","Empty","Auto"},
														new string[] {"Empty","Empty","16 kHz","Empty","Empty","Auto"}};
		/// <summary>
		/// Built-in description text made of a header line and then records of three lines, each
		/// ended by "\r\n". The first line is a key such as "1-12" or "2-12-h", optionally followed
		/// by a colon and a drive-type tag marking a variant. The second is the short name and the
		/// third the long text, whose internal line breaks are bare "\n", distinct from the record
		/// terminator. Some records carry "^^^^" as their text. The first line begins with
		/// "ParameterDescription2.0", the header Read_LanguageDescriptionFile checks for.
		/// </summary>
		public const string DescriptionText_Default="ParameterDescription2.0_ODP English\r\n"+
"1-1\r\n"+
"Maximum speed limit\r\n"+
"Sets the upper limit for the speed of the motor. This can be set to any value between the minimum speed limit (P1-02) and 5x the motor rated frequency (as set in P1-09).\n"+
"When P1-10 = 0, the maximum speed limit will be displayed in Hz. When P1-10 > 0, the maximum speed limit will be displayed in rpm.\r\n"+
"1-1:VTC\r\n"+
"Maximum speed limit\r\n"+
"Sets the upper limit for the speed of the motor. This can be set to any value between the minimum speed limit (P1-02) and 120Hz.\n"+
"When P1-10 = 0, the maximum speed limit will be displayed in Hz. When P1-10 > 0, the maximum speed limit will be displayed in rpm.\r\n"+
"1-2\r\n"+
"Minimum speed limit\r\n"+
"Sets the lower limit for the speed of the motor. This can be set to any value between 0 and the maximum speed limit.\n"+
"When P1-10 = 0, the minimum speed limit will be displayed in Hz. When P1-10 > 0, the minimum speed limit will be displayed in rpm.\r\n"+
"1-3\r\n"+
"Acceleration ramp time\r\n"+
"Sets the acceleration ramp time in seconds.  The time interval set in P1-03 represents the time taken to accelerate from zero to rated speed (as set in P1-09).\r\n"+
"1-4\r\n"+
"Deceleration ramp time\r\n"+
"Sets the deceleration ramp time in seconds.  The time interval set in P1-04 represents the time taken to decelerate from rated speed (as set in P1-09) to zero.\r\n"+
"1-5\r\n"+
"Drive stop mode\r\n"+
"Determines the action taken by the drive in the event of the drive enable signal being removed, or in the event of loss of the mains supply.\n"+
"When P1-05 = 0, removing the drive enable signal will decelerate the motor to stop at a rate defined by the deceleration ramp time (P1-04).\n"+
"In the event of mains loss, the drive will decelerate at a rate defined by P1-04, or if P25 > 0 (2nd decel ramp time) then at the rate defined by P2-25.\n"+
"The drive utilises the rotational energy of the motor to sustain operation of the drive. (Mains loss ride through). If the mains supply returns, the drive will ramp back to its operational speed.\n"+
"When P1-05 = 1, the drive output will be disabled as soon as the enable signal is removed without decelerating the motor (coast to stop).\n"+
"When P1-05 = 2, the motor will be decelerated to stop at a rate defined by the deceleration ramp time (P1-04) when the drive enable signal is removed.\n"+
"In the event of mains loss, the drive will decelerate to stop at a rate defined by P1-04, or if P2-25 > 0 then at the rate defined by P2-25 (rapid stop).\n"+
"The drive will continue ramping to stop even if the mains supply returns.\n"+
"The rapid stop can also be effected via the digital inputs for particular settings of P2-01.\r\n"+
"1-6\r\n"+
"Energy optimisation\r\n"+
"Used only in voltage control mode (P4-01 = 2). When energy optimisation is enabled, the motor voltage is dynamically varied, dependent on load. This results in reduced voltage being applied to the motor on light load, significantly reducing energy consumption. This mode of operation is not suitable for dynamic applications where the load conditions can suddenly increase significantly.\r\n"+
"1-6:VTC\r\n"+
"Energy optimisation\r\n"+
"When energy optimisation is enabled, the motor voltage is dynamically varied, dependent on load. This results in reduced voltage being applied to the motor on light load, significantly reducing energy consumption. This mode of operation is not suitable for dynamic applications where the load conditions can suddenly increase significantly.\r\n"+
"1-6:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"1-7\r\n"+
"Rated Motor Voltage\r\n"+
"Defines the Motor rated voltage, ie the voltage applied to the motor when operating at rated frequency (P1-09). When in Voltage control mode (P4-01=2), the applied motor voltage is controlled as a function of output frequency in accordance with the voltage characteristic set in P1-06. When the output frequency is greater than the motor rated frequency, the output voltage is controlled at the level set in P1-07.\n"+
"In vector mode (P4-01 = 0 or 1), the voltage is controlled by the motor control algorithms.\r\n"+
"1-7:VTC\r\n"+
"Rated Motor Voltage\r\n"+
"Defines the Motor rated voltage, ie the voltage applied to the motor when operating at rated frequency (P1-09). When the output frequency is greater than the motor rated frequency, the output voltage is controlled at the level set in P1-07.\r\n"+
"1-8\r\n"+
"Motor rated current\r\n"+
"The motor rated current allows the drive current to be matched to that of the motor. When the measured motor current exceeds the value in P1-08, the drive display will flash to indicate an overload condition. If this condition persists, the drive wll eventually trip, preventing thermal overload of the motor.\r\n"+
"1-9\r\n"+
"Motor rated frequency\r\n"+
"The rated frequency of the motor is set using this parameter. This is the frequency at which rated voltage (set in P1-07) is applied to the motor. Below this frequency, the applied motor voltage will be reduced. Above this frequency the voltage remains limited to the value set in P1-07.\r\n"+
"1-10\r\n"+
"Motor rated speed\r\n"+
"The motor rated speed is set using this parameter.  When this parameter is set to zero, the speed of the motor will be given in Hz. When P1-10 > 0, the speed related parameters (P1-01, P1-02, P1-11, P2-02 ... P2-10) will be displayed in rpm. Setting P1-10 > 0 also activates the slip compensation, where the shaft speed of the motor is maintained under varying load conditions by compensating for the load-dependent slip of the motor.\n"+
"If P1-10 is set to the motor synchronous speed (eg 3000rpm for a 2-pole 50Hz motor), the speed can be displayed in rpm without activating the slip compensation.\r\n"+
"1-11\r\n"+
"Preset / Jog speed 1\r\n"+
"Sets preset speed 1. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"1-12\r\n"+
"Operating mode select\r\n"+
"The mode of operation of the drive can be changed using this parameter. \n"+
"When P1-12 = 0, terminal mode is selected where the drive is controlled from the user terminal strip. \n"+
"When P1-12 = 1 or 2, keypad mode is selected. In this case, the speed is varied using either the drive keypad or from speed reference values received via the Optical link. P1-12 = 1 sets unidirectional speed control, P1-12 = 2 sets bidirectional speed control.\n"+
"The direction of rotation can be changed by pressing the START button.\n"+
"When P1-12 = 3, PID control mode is selected where the drive speed is determined by the user PID controller.\r\n"+
"1-12:VTC\r\n"+
"Operating mode select\r\n"+
"The mode of operation of the drive can be changed using this parameter. \n"+
"When P1-12 = 0, terminal mode is selected where the drive is controlled from the user terminal strip. \n"+
"When P1-12 = 1 or 2, keypad mode is selected. In this case, the speed is varied using either the drive keypad or from speed reference values received via the Optical link. P1-12 = 1 sets unidirectional speed control, P1-12 = 2 sets bidirectional speed control.\n"+
"The direction of rotation can be changed by pressing the START button.\n"+
"When P1-12 = 3, PID control mode is selected where the drive speed is determined by the user PID controller.\n"+
"When P1-12 = 4, Modbus network control mode is selected, where the drive is controlled via the Modbus interface.\r\n"+
"1-12:3GV-M\r\n"+
"Operating mode select\r\n"+
"The mode of operation of the drive can be changed using this parameter. \n"+
"When P1-12 = 0, terminal mode is selected where the drive is controlled from the user terminal strip. \n"+
"When P1-12 = 1 or 2, keypad mode is selected. In this case, the speed is varied using either the drive keypad or from speed reference values received via the Optical link. P1-12 = 1 sets unidirectional speed control, P1-12 = 2 sets bidirectional speed control.\n"+
"The direction of rotation can be changed by pressing the START button.\n"+
"When P1-12 = 3, it is reserved and equal to set P1-12 = 0.\n"+
"When P1-12 = 4, Modbus network control mode is selected, where the drive is controlled via the Modbus interface.\r\n"+
"1-12:3GV-W\r\n"+
"Operating mode select\r\n"+
"The mode of operation of the drive can be changed using this parameter. \n"+
"When P1-12 = 0, terminal mode is selected where the drive is controlled from the user terminal strip. \n"+
"When P1-12 = 1 or 2, keypad mode is selected. In this case, the speed is varied using either the drive keypad or from speed reference values received via the Optical link. P1-12 = 1 sets unidirectional speed control, P1-12 = 2 sets bidirectional speed control.\n"+
"The direction of rotation can be changed by pressing the START button.\r\n"+
"1-12:GP\r\n"+
"Operating mode select\r\n"+
"The mode of operation of the drive can be changed using this parameter. \n"+
"When P1-12 = 0, terminal mode is selected where the drive is controlled from the user terminal strip. \n"+
"When P1-12 = 1 or 2, keypad mode is selected. In this case, the speed is varied using either the drive keypad or from speed reference values received via the Optical link. P1-12 = 1 sets unidirectional speed control, P1-12 = 2 sets bidirectional speed control.\n"+
"The direction of rotation can be changed by pressing the START button.\n"+
"When P1-12 = 3, PID control mode is selected where the drive speed is determined by the user PID controller.\n"+
"When P1-12 = 4, Modbus network control mode is selected, where the drive is controlled via the Modbus interface.\r\n"+
"1-13\r\n"+
"^^^^\r\n"+
"^^^^\r\n"+
"1-13-1\r\n"+
"^^^^\r\n"+
"^^^^\r\n"+
"1-13-2\r\n"+
"^^^^\r\n"+
"^^^^\r\n"+
"1-13-3\r\n"+
"^^^^\r\n"+
"^^^^\r\n"+
"1-13-4\r\n"+
"^^^^\r\n"+
"^^^^\r\n"+
"1-14\r\n"+
"Extended menu access code\r\n"+
"The extended menu access code is entered into this parameter. Access to the extended parameter set (P2-01 to P4-09) is only permitted when the value of P1-14 equals the value of P2-37.\r\n"+
"2-1\r\n"+
"Digital input function select\r\n"+
"The function of the drive digital inputs is programmed using P2-01. See drive User Guide for full details.\r\n"+
"2-2\r\n"+
"Preset / Jog speed 2\r\n"+
"Sets preset speed 2. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-3\r\n"+
"Preset / Jog speed 3\r\n"+
"Sets preset speed 3. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-4\r\n"+
"Preset / Jog speed 4\r\n"+
"Sets preset speed 4. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-5\r\n"+
"Preset / Jog speed 5\r\n"+
"Sets preset speed 5. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-6\r\n"+
"Preset / Jog speed 6\r\n"+
"Sets preset speed 6. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-7\r\n"+
"Preset / Jog speed 7\r\n"+
"Sets preset speed 7. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-8\r\n"+
"Preset / Jog speed 8\r\n"+
"Sets preset speed 8. If P1-10 is zero, the preset speed will be displayed in Hz. If P1-10 > 0, the preset speed will be displayed in rpm.\r\n"+
"2-9\r\n"+
"Skip frequency / speed centre point\r\n"+
"Defines the centre point of the skip frequency band defined in P2-10. The width of the skip frequency band is defined by :\n"+
"    Lower limit = P2-09 - P2-10/2\n"+
"    Upper limit = P2-09 + P2-10/2\n"+
"All skip frequency bands defined for forward speeds are mirrored for negative speeds\r\n"+
"2-10\r\n"+
"Skip frequency / speed band\r\n"+
"Defines the skip frequency band used in conjunction with P2-09. The width of the skip frequency band is defined by :\n"+
"\tLower limit = P2-09 - P2-10/2\n"+
"\tUpper limit = P2-09 + P2-10/2\n"+
"All skip frequency bands defined for forward speeds are mirrored for negative speeds\r\n"+
"2-11\r\n"+
"Analog output function select\r\n"+
"The functionality of the analog output is set using this parameter. For values 0 to 6, the analog output operates as a digital output (0V or 24V).\n"+
"The following options are available :\n"+
"\n"+
" Digital output mode\n"+
"   0: Drive Enabled\n"+
"   1: Drive healthy (not tripped)\n"+
"   2: Motor at target speed\n"+
"   3 : Motor speed > 0\n"+
"   4: Motor speed > P2-12 limit\n"+
"   5: Motor torque > P2-12 limit\n"+
"   6: 2nd Analog input > P2-12 limit\n"+
"\n"+
"For values 7 to 10 the output is analog output mode\n"+
"   7: Motor speed (Output proportional to speed)\n"+
"   8: Output proportional to motor torque (maximum output when motor torque = 200%)\n"+
"   9: Output proportional to load (kW)\n"+
"   10: Output proportional to motor current\r\n"+
"2-11:VTC\r\n"+
"Analog output function select\r\n"+
"The functionality of the analog output is set using this parameter. For values 0 to 6, the analog output operates as a digital output (0V or 24V).\n"+
"The following options are available :\n"+
"\n"+
" Digital output mode\n"+
"   0: Drive Enabled\n"+
"   1: Drive healthy (not tripped)\n"+
"   2: Motor at target speed\n"+
"   3 : Motor speed > 0\n"+
"   4: Motor speed > P2-12 limit\n"+
"   5: Motor current > P2-12 limit\n"+
"   6: 2nd Analog input > P2-12 limit\n"+
"\n"+
"For values 7 to 9 the output is analog output mode\n"+
"   7: Motor speed (Output proportional to speed)\n"+
"   8: Output proportional to motor current (50% output when motor current = P1-08)\n"+
"   9: Output proportional to load (kW)\r\n"+
"2-11:GP\r\n"+
"Analog output function select\r\n"+
"The functionality of the analog output is set using this parameter. For values 0 to 6, the analog output operates as a digital output (0V or 24V).\n"+
"The following options are available :\n"+
"\n"+
" Digital output mode\n"+
"   0: Drive Enabled\n"+
"   1: Drive healthy (not tripped)\n"+
"   2: Motor at target speed\n"+
"   3 : Motor speed > 0\n"+
"   4: Motor speed > P2-12 limit\n"+
"   5: Motor current > P2-12 limit\n"+
"   6: 2nd Analog input > P2-12 limit\n"+
"\n"+
"For values 7 to 9 the output is analog output mode\n"+
"   7: Motor speed (Output proportional to speed)\n"+
"   8: Output proportional to motor current (50% output when motor current = P1-08)\n"+
"   9: Output proportional to load (kW)\r\n"+
"2-12-h\r\n"+
"Upper Limit for digital output control\r\n"+
"Sets the upper switching threshold for the digital output which is used when P2-11 is set to 4, 5 or 6. Specifically, the limit relates to speed if P2-11 = 4, to torque if P2-11 = 5 or to power if P2-11 = 6. The percentage value equates to the following :\n"+
"    Speed : 100% = P1-01\n"+
"    Torque : 100% = Motor rated torque\n"+
"    Power : 100% = rated power\r\n"+
"2-12-h:VTC\r\n"+
"Upper Limit for digital output control\r\n"+
"Sets the upper switching threshold for the digital output which is used when P2-11 is set to 4, 5 or 6. Specifically, the limit relates to speed if P2-11 = 4, to current if P2-11 = 5 or to power if P2-11 = 6. The percentage value equates to the following :\n"+
"    Speed : 100% = P1-01\n"+
"    Current : 100% = Motor rated current\n"+
"    Power : 100% = rated power\r\n"+
"2-12-h:GP\r\n"+
"Upper Limit for digital output control\r\n"+
"Sets the upper switching threshold for the digital output which is used when P2-11 is set to 4, 5 or 6. Specifically, the limit relates to speed if P2-11 = 4, to current if P2-11 = 5 or to power if P2-11 = 6. The percentage value equates to the following :\n"+
"    Speed : 100% = P1-01\n"+
"    Current : 100% = Motor rated current\n"+
"    Power : 100% = rated power\r\n"+
"2-12-L\r\n"+
"Lower Limit for digital output control\r\n"+
"Used in conjunction with P2-12h to set the lower switching threshold for the digital output which is used when P2-11 is set to 4, 5 or 6, allowing a hysteresis band to be set up for these options.\r\n"+
"2-13\r\n"+
"User relay output function select\r\n"+
"The functionality of the relay output is set using this parameter.\n"+
"The following options are available :\n"+
"   0: Drive Enabled\n"+
"   1: Drive healthy (not tripped)\n"+
"   2: Motor at target speed\n"+
"   3: Motor speed > 0\n"+
"   4: Motor speed > P2-14 limit\n"+
"   5: Motor torque > P2-14 limit\n"+
"   6: 2nd Analog input > P2-14 limit\r\n"+
"2-13:VTC\r\n"+
"User relay output function select\r\n"+
"The functionality of the relay output is set using this parameter.\n"+
"The following options are available :\n"+
"   0: Drive Enabled\n"+
"   1: Drive healthy (not tripped)\n"+
"   2: Motor at target speed\n"+
"   3: Motor speed > 0\n"+
"   4: Motor speed > P2-14 limit\n"+
"   5: Motor current > P2-14 limit\n"+
"   6: 2nd Analog input > P2-14 limit\r\n"+
"2-13:GP\r\n"+
"User relay output function select\r\n"+
"The functionality of the relay output is set using this parameter.\n"+
"The following options are available :\n"+
"   0: Drive Enabled\n"+
"   1: Drive healthy (not tripped)\n"+
"   2: Motor at target speed\n"+
"   3: Motor speed > 0\n"+
"   4: Motor speed > P2-14 limit\n"+
"   5: Motor current > P2-14 limit\n"+
"   6: 2nd Analog input > P2-14 limit\r\n"+
"2-14-h\r\n"+
"Upper Limit for User relay output control\r\n"+
"Sets the upper switching threshold for the User relay output which is used when P2-13 is set to 4, 5 or 6. Specifically, the limit relates to speed if P2-13 = 4, to torque if P2-13 = 5 or to power if P2-13 = 6. The percentage value equates to the following :\n"+
"    Speed : 100% = P1-01\n"+
"    Torque : 100% = Motor rated torque\n"+
"    Power : 100% = rated power\r\n"+
"2-14-h:VTC\r\n"+
"Upper Limit for User relay output control\r\n"+
"Sets the upper switching threshold for the User relay output which is used when P2-13 is set to 4, 5 or 6. Specifically, the limit relates to speed if P2-13 = 4, to current if P2-13 = 5 or to power if P2-13 = 6. The percentage value equates to the following :\n"+
"    Speed : 100% = P1-01\n"+
"    current : 100% = Motor rated torque\n"+
"    Power : 100% = rated power\r\n"+
"2-14-h:GP\r\n"+
"Upper Limit for User relay output control\r\n"+
"Sets the upper switching threshold for the User relay output which is used when P2-13 is set to 4, 5 or 6. Specifically, the limit relates to speed if P2-13 = 4, to current if P2-13 = 5 or to power if P2-13 = 6. The percentage value equates to the following :\n"+
"    Speed : 100% = P1-01\n"+
"    current : 100% = Motor rated current\n"+
"    Power : 100% = rated power\r\n"+
"2-14-L\r\n"+
"Lower Limit for User relay output control\r\n"+
"Used in conjunction with P2-14h to set the lower switching threshold for the User relay output which is used when P2-13 is set to 4, 5 or 6, allowing a hysteresis band to be set up for these options. \r\n"+
"2-15\r\n"+
"Relay out mode\r\n"+
"If P2-15 = 0 (Normally Open), the relay contacts are closed when the selected condition is fulfilled.\n"+
"If P2-15 = 1(Normally Closed), the relay contacts are open when the selected condition is fulfilled.\r\n"+
"2-16\r\n"+
"Zero speed holding time\r\n"+
"Determines the time for which zero speed is held on the drive output before disabling the drive. This is applied only on disable unless hoist mode is active in which case this is applied at both enable and disable.\r\n"+
"2-16:VTC\r\n"+
"Standby mode wake up speed\r\n"+
"This parameter defines the speed level that must be reached for the drive to wake up from standby mode. It is expressed as a percentage value of P1-01. The drive will wake up from standby mode when the reference speed is larger than this value. Note that the specified limit should larger than the drive minimum speed (P1-02), otherwise this parameter will have no effect.\r\n"+
"2-16:GP\r\n"+
"Zero speed holding time\r\n"+
"Determines the time for which zero speed is held on the drive output before disabling the drive.\r\n"+
"2-17\r\n"+
"Start mode select\r\n"+
"When set to Edge-r, powering up the drive with digital input 1 closed (drive enabled), will not cause the drive to run.\n"+
"The switch must be opened & closed after power up or after clearing a trip for the drive to run.\n"+
"When set to Auto-0, drive will run whenever digital input 1 is closed, even on power up (provided the drive is not tripped). Auto-1...5 makes 1...5 attempts to automatically restart after a trip (20s between attempts).\n"+
"Drive must be powered down to reset the counter.\r\n"+
"2-18\r\n"+
"Spin start enable\r\n"+
"When enabled, drive detects the motor speed on enable and then starts driving the motor from this speed.\n"+
"A short delay of approx 1s will result after enabling the drive before speed is detected. If the motor speed is zero, a longer delay of 2 or 3 seconds may result before the drive starts to accelerate.\n"+
"This function is not valid in torque control mode (P4-01=1).\r\n"+
"2-18:VTC\r\n"+
"Spin start enable\r\n"+
"When enabled, drive detects the motor speed on enable and then starts driving the motor from this speed.\n"+
"A short delay of approx 1s will result after enabling the drive before speed is detected. If the motor speed is zero, a longer delay of 2 or 3 seconds may result before the drive starts to accelerate.\r\n"+
"2-18:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"2-18:GP\r\n"+
"Spin start enable\r\n"+
"When enabled, drive detects the motor speed on enable and then starts driving the motor from this speed.\n"+
"A short delay of approx 1s will result after enabling the drive before speed is detected. If the motor speed is zero, a longer delay of 2 or 3 seconds may result before the drive starts to accelerate.\r\n"+
"2-19\r\n"+
"Keypad restart mode\r\n"+
"Determines whether the drive restarts from the operational speed prior to the last STOP command, or from zero. Setting P2-19 = 2 or 3 provides these same two options except that the drive no longer needs a push-button START command to run.  The drive will run as soon as the hardware enable signal is given. In this case, the \"Edge-r / Auto-0\" function works as in terminal mode.\r\n"+
"2-20\r\n"+
"Standby mode\r\n"+
"If P2-20 > 0, drive enters standby mode (disables output) if minimum speed (P1-02) is maintained for the time specified in P2-20. Operation automatically resumes as soon as the speed reference increases above P1-02.\r\n"+
"2-20:VTC\r\n"+
"Standby mode\r\n"+
"If P2-20 > 0, drive enters standby mode (disables output) if minimum speed (P1-02) is maintained for the time specified in P2-20. Operation automatically resumes as soon as the speed reference increases above P1-02 or the value set in P2-16, whichever is the higher.\r\n"+
"2-21\r\n"+
"Display scaling factor\r\n"+
"Disabled if zero.\n"+
"The variable selected in P2-22 is multiplied by this factor and displayed as a realtime value on the drive display, in addition to speed, current and power.\r\n"+
"2-22\r\n"+
"Display scaling source\r\n"+
"Selects the variable to be scaled by the factor set in P2-21. The following options are available :\n"+
"    0: 2nd analog input\n"+
"    1: Motor Speed\n"+
"    2: Motor output torque\r\n"+
"2-22:VTC\r\n"+
"Display scaling source\r\n"+
"Selects the variable to be scaled by the factor set in P2-21. The following options are available :\n"+
"    0: 2nd analog input\n"+
"    1: Motor Speed\r\n"+
"2-22:GP\r\n"+
"Display scaling source\r\n"+
"Selects the variable to be scaled by the factor set in P2-21. The following options are available :\n"+
"    0: 2nd analog input\n"+
"    1: Motor Speed\r\n"+
"2-23\r\n"+
"Brake circuit enable\r\n"+
"Activates the internal brake chopper.\n"+
"The following options are available :\n"+
"    0: Brake circuit disabled\n"+
"    1: Enabled with low power internal overload protection\n"+
"    2: Enabled with high power internal overload protection\n"+
"See rating tables for resistor sizing guidelines.\r\n"+
"2-24\r\n"+
"Effective switching frequency\r\n"+
"Effective power stage switching frequency.\n"+
"Reduced acoustic noise and improved output current waveform result with higher switching frequency at the expense of increased power losses (heating) within the drive. Setting \"Auto\" results in the lowest possible switching frequency being used, dependent on the maximum speed limit set in P1-01.\r\n"+
"2-25\r\n"+
"Second Decel ramp time(s)\r\n"+
"Selected automatically on mains loss if P1-05 = 0 or 2.\n"+
"Can also be selected via digital inputs during operation, depending on the setting of P2-01.\r\n"+
"2-26\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"2-26:VTC\r\n"+
"Modbus baudrate select\r\n"+
"Determines the baudrate used by the Modbus interface.\r\n"+
"2-26:3GV-M\r\n"+
"Modbus baudrate select\r\n"+
"Determines the baudrate used by the Modbus interface.\r\n"+
"2-26:GP\r\n"+
"Modbus baudrate select\r\n"+
"Determines the baudrate used by the Modbus interface.\r\n"+
"2-27\r\n"+
"Drive communication address\r\n"+
"Distinct drive address used for all drive serial communications. In drive network applicaitons, each drive should have a unique address.\r\n"+
"2-28\r\n"+
"Master / Slave mode select\r\n"+
"When in Master mode, drive transmits its operational status via the communication link.\n"+
"Used to control other(slave) drives via the serial communication link.\r\n"+
"2-29\r\n"+
"Preset speed scaling factor\r\n"+
"The digital speed reference input to the drive is scaled by this factor when P2-35 = 1.\n"+
"Operates on references originating from the serial data link.\n"+
"Can be used as an electronic gearbox for Master/Slave applications.\r\n"+
"2-30\r\n"+
"Bipolar an input format\r\n"+
"Configures the analog input format to match that of the ref signal.\n"+
"Options are :\n"+
"   0V...24V (default)\n"+
"   0V...10V\n"+
"   -10...10V\n"+
"   -24V...24V\r\n"+
"2-31\r\n"+
"Bipolar an input scaling\r\n"+
"Scales the analog input by this factor.\n"+
"Set to 200% to give full speed range control with a 0...5V input when P2-30 is set to 0..10V.\r\n"+
"2-32\r\n"+
"Bipolar an input offset\r\n"+
"Allows the input voltage at which speed starts to ramp up to be offset from zero. The speed will remain zero at any input voltage below this level.\n"+
"The value represents a percentage of the full scale input range.\r\n"+
"2-33\r\n"+
"Second analog input format\r\n"+
"Determines the format of the 2nd analog input.\n"+
"Options are :\n"+
"   0-24V (digital input - default)\n"+
"   0..10V\n"+
"   4..20mA\n"+
"   0..20mA\r\n"+
"2-34\r\n"+
"Second analog input scaling\r\n"+
"Scales the 2nd analog input by the factor set in this parameter.\r\n"+
"2-35\r\n"+
"Digital speed reference scaling control\r\n"+
"Only active in keypad control mode and usually used in a Master/Slave network application.\n"+
"When P2-35 = 1:\n"+
"actual speed = Digital speed x P2-29.\n"+
"When P2-35 = 2:\n"+
"actual speed = (Digital speed x P2-29) + bipolar analog input\n"+
"Max analog input is equal to P1-01\n"+
"When P2-35 = 3:\n"+
"actual speed = (Digital speed x P2-29) x bipolar analog input\n"+
"Analog input scales 0% ¡\u00AD 200%.\r\n"+
"2-36\r\n"+
"Analog output format\r\n"+
"Determines the analog output format.\n"+
"Min load impedance in voltage mode 1kOhm.\n"+
"Max load impedance in current mode 1kOhm.\r\n"+
"2-37\r\n"+
"Extended Parameter access code\r\n"+
"Defines the extended menu access code to be used in P1-14 to gain access to the extended parameter sets.\r\n"+
"2-38\r\n"+
"Parameter lock\r\n"+
"When set to locked, parameter changes cannot be made. Can be used to prevent unauthorised changes to parameters.\r\n"+
"2-39\r\n"+
"Hours run meter\r\n"+
"^^^^\r\n"+
"2-40\r\n"+
"Drive type/rating\r\n"+
"Indicates the drive voltage and power rating.\n"+
"Fixed by the drive hardware.\r\n"+
"3-1\r\n"+
"User PID controller P-Gain\r\n"+
"Proportional gain used to increase response to PID controller errors.\n"+
"Higher values used for high inertia.\n"+
"Too high a value gives instability.\r\n"+
"3-1:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-1:3GV-W\r\n"+
"Acceleration ramp 1 speed set point\r\n"+
"Speed set point for acceleration ramp 1, defined as a percentage value of P1-01. Acceleration ramp value in P3-02 will be used when the drive speed exceeds this set point. When the speed is less than this set point, ramp time P1-03 is used.\r\n"+
"3-2\r\n"+
"User PID controller integral time constant\r\n"+
"Used to dampen the response to errors.\n"+
"Higher value gives slower, more damped response.\r\n"+
"3-2:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-2:3GV-W\r\n"+
"Acceleration ramp 1\r\n"+
"Acceleration ramp time 1. This ramp time will be used when the motor speed exceeds the limit set in P3-01, provided P3-01 is not equal to zero. When the speed is less than the set point in P3-01, accel ramp time P1-03 is used.\r\n"+
"3-3\r\n"+
"User PID controller differential timer constant\r\n"+
"Differential timer constant for PID control applications.Set to zero (disabled) for most applications.\n"+
"Used to increase transient response to PID control errors.  Larger values may lead to \"noisy\" control.\r\n"+
"3-3:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-3:3GV-W\r\n"+
"Acceleration ramp 2 speed set point\r\n"+
"Speed set point for acceleration ramp 2, defined as a percentage value of P1-01. Acceleration ramp value in P3-04 will be used when the drive speed exceeds this set point. When the speed is less than this set point, ramp time P3-02 is used.\r\n"+
"3-4\r\n"+
"User PID operating mode\r\n"+
"Determines whether an increasing feedback signal should increase (direct mode) or reduce (inverse mode) the speed of the motor connected to the drive.\n"+
"Options are :\n"+
"   0: Direct mode\n"+
"   1: Inverse mode.\r\n"+
"3-4:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-4:3GV-W\r\n"+
"Acceleration ramp 2\r\n"+
"Acceleration ramp time 2. This ramp time will be used when the motor speed exceeds the limit set in P3-03 provided P3-03 is not equal to zero. When the speed is less than the set point in P3-03, accel ramp time P3-02 is used.\r\n"+
"3-5\r\n"+
"User PID reference select\r\n"+
"Sets the source for the regulator reference signal.\n"+
"Options are :\n"+
"   0: Digital preset (P3-06)\n"+
"   1: Bipolar Analog input\r\n"+
"3-5:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-5:3GV-W\r\n"+
"Deceleration ramp 1 speed set point\r\n"+
"Speed set point for deceleration ramp 1, defined as a percentage value of P1-01. Acceleration ramp value in P3-06 will be used when the drive speed exceeds this set point. When the speed is less than this set point, ramp time P1-04 is used.\r\n"+
"3-6\r\n"+
"User PID digital reference\r\n"+
"Sets the preset reference value to be used when P3-05 = 0.\r\n"+
"3-6:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-6:3GV-W\r\n"+
"Deceleration ramp 1\r\n"+
"Deceleration ramp time 1. This ramp time will be used when the motor speed exceeds the limit set in P3-05, provided P3-05 is not equal to zero. When the speed is less than the set point in P3-05, decel ramp time P1-04 is used.\r\n"+
"3-7\r\n"+
"User PID output high limit\r\n"+
"Preset PID controller output upper (speed) limit.\n"+
"Expressed as a percentage of P1-01.\r\n"+
"3-7:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-7:3GV-W\r\n"+
"Deceleration ramp 2 speed set point\r\n"+
"Speed set point for deceleration ramp 2, defined as a percentage value of P1-01. Acceleration ramp value in P3-08 will be used when the drive speed exceeds this set point. When the speed is less than this set point, ramp time P3-06 is used.\r\n"+
"3-8\r\n"+
"User PID output low limit\r\n"+
"Preset PID controller output lower (speed) limit.\n"+
"Expressed as a percentage of P1-01.\r\n"+
"3-8:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-8:3GV-W\r\n"+
"Deceleration ramp 2\r\n"+
"This ramp time will be used when the motor speed exceeds the limit set in P3-07, provided P3-07 is not equal to zero. When the speed is less than the set point in P3-07, decel ramp time P3-06 is used.\r\n"+
"3-9\r\n"+
"User PID output limit control\r\n"+
"When set to 0, the PID output limits are set by P1-01 and P1-02.\n"+
"When set to 1, the PID upper limit is varied (according to the the bipolar analog input value) between P1-01 and P1-02.\n"+
"When set to 2, the PID lower limit is varied (according to the bipolar analog value) between P1-01 and P1-02.\n"+
"When set to 3, the PID output is added to the bipolar analog input value.\r\n"+
"3-9:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-9:3GV-W\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-10\r\n"+
"User PID feedback select\r\n"+
"When set to 0, the second analog input value is used for the PID feedback.\n"+
"When set to 1, Bipolar analog input is used for the PID feedback.\r\n"+
"3-10:3GV-M\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"3-10:3GV-W\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-1\r\n"+
"Control mode\r\n"+
"Selects vector speed control, vector torque control or voltage control.\n"+
"When selecting vector mode, ensure that an Auto-tune (see P4-02) is carried out before operation.\n"+
"Options are :\n"+
"   0: 3GV speed control\n"+
"   1: 3GV torque control\n"+
"   2: Voltage vector control (default)\r\n"+
"4-1:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-1:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-2\r\n"+
"Parameter auto-tune\r\n"+
"Setting this parameter to 1 results in a static (non-rotating) auto-tune being carried out. Should always be used in vector mode. Beneficial also in voltage control mode. Can only be set via the drive keypad.\r\n"+
"4-2:VTC\r\n"+
"Parameter auto-tune\r\n"+
"Setting this parameter to 1 results in a static auto-tune being carried out. Can only be set via the drive keypad.\r\n"+
"4-2:GP\r\n"+
"Parameter auto-tune\r\n"+
"Setting this parameter to 1 results in a static auto-tune being carried out. Can only be set via the drive keypad.\r\n"+
"4-3\r\n"+
"Speed controller P-Gain\r\n"+
"Proportional gain for the motor speed controller. Higher value gives used for high inertia. Too high a value gives instability.\r\n"+
"4-3:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-3:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-4\r\n"+
"Speed controller integral time constant\r\n"+
"Speed controller integral time constant. Higher value gives slower, more damped response.\r\n"+
"4-4:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-4:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-5\r\n"+
"Motor power factor\r\n"+
"This parameter should be set before carring out the motor parameter auto-tune in vector control mode. Usually this parameter can be found in the motor name plate.\r\n"+
"4-5:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-5:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-6\r\n"+
"Torque limit reference select\r\n"+
"Used when in 3GV speed control to set a maximum torque limit.\n"+
"options are :\n"+
"   0: Preset value (P4-07)\n"+
"   1: Bipolar analog input\n"+
"   2: 2nd analog input\r\n"+
"4-6:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-6:3GV-M\r\n"+
"Torque limit reference select\r\n"+
"Used when in 3GV speed control to set a maximum torque limit.\n"+
"options are :\n"+
"   0: Preset value (P4-07)\n"+
"   1: Bipolar analog input\n"+
"   2: 2nd analog input\n"+
"   3: Modbus master torque reference\r\n"+
"4-6:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-7\r\n"+
"Maximum torque limit / Torque reference\r\n"+
"Preset maximum torque limit in vector speed control (P4-06 = 0).  Preset torque reference in torque control mode (P4-06 = 1). 100% represents rated motor torque.\r\n"+
"4-7:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-7:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-8\r\n"+
"Minimum torque limit\r\n"+
"Sets the minimum output torque limit in vetor control mode (P4-01 = 0 or 1).\r\n"+
"4-8:VTC\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-8:GP\r\n"+
"Reserved\r\n"+
"Reserved\r\n"+
"4-9\r\n"+
"V/F characteristic adjustment frequency\r\n"+
"Used to modify the V/F characteristic. Sets the frequency at which the gain factor (P4-10) is applied.\r\n"+
"4-10\r\n"+
"V/F characteristic adjustment voltage\r\n"+
"Used to modify the V/F characteristic. Adjusts the motor voltage by this factor at frequency set in P4-09.\r\n"+
"0-1\r\n"+
"Bipolar analog input value 1\r\n"+
"^^^^\r\n"+
"0-2\r\n"+
"Second analog input value\r\n"+
"^^^^\r\n"+
"0-3\r\n"+
"Speed controller reference\r\n"+
"^^^^\r\n"+
"0-4\r\n"+
"Digital speed ref(digi pot)\r\n"+
"^^^^\r\n"+
"0-5\r\n"+
"Torque controller reference\r\n"+
"^^^^\r\n"+
"0-5:VTC\r\n"+
"Reserved\r\n"+
"^^^^\r\n"+
"0-6\r\n"+
"User PID ref input\r\n"+
"^^^^\r\n"+
"0-7\r\n"+
"User PID feedback\r\n"+
"^^^^\r\n"+
"0-8\r\n"+
"User PID error input\r\n"+
"^^^^\r\n"+
"0-9\r\n"+
"User PID P-term\r\n"+
"^^^^\r\n"+
"0-10\r\n"+
"User PID I-term\r\n"+
"^^^^\r\n"+
"0-11\r\n"+
"User PID D-term\r\n"+
"^^^^\r\n"+
"0-12\r\n"+
"User PID output\r\n"+
"^^^^\r\n"+
"0-13\r\n"+
"Output Torque\r\n"+
"^^^^\r\n"+
"0-13:VTC\r\n"+
"Motor voltage\r\n"+
"^^^^\r\n"+
"0-14\r\n"+
"Magnetising current\r\n"+
"^^^^\r\n"+
"0-15\r\n"+
"Rotor current\r\n"+
"^^^^\r\n"+
"0-15:VTC\r\n"+
"Reserved\r\n"+
"^^^^\r\n"+
"0-16\r\n"+
"Field strength\r\n"+
"^^^^\r\n"+
"0-17\r\n"+
"Stator resistance\r\n"+
"^^^^\r\n"+
"0-18\r\n"+
"Stator inductance\r\n"+
"^^^^\r\n"+
"0-18:VTC\r\n"+
"Reserved\r\n"+
"^^^^\r\n"+
"0-19\r\n"+
"Rotor resistance\r\n"+
"^^^^\r\n"+
"0-19:VTC\r\n"+
"Reserved\r\n"+
"^^^^\r\n"+
"0-20\r\n"+
"DC bus voltage\r\n"+
"^^^^\r\n"+
"0-21\r\n"+
"Drive temperature\r\n"+
"^^^^\r\n"+
"0-22\r\n"+
"Supply voltage L1-L2\r\n"+
"^^^^\r\n"+
"0-23\r\n"+
"Supply voltage L2-L3\r\n"+
"^^^^\r\n"+
"0-24\r\n"+
"Supply voltage L3-L1\r\n"+
"^^^^\r\n"+
"0-25\r\n"+
"Estimated Rotor Speed\r\n"+
"^^^^\r\n"+
"0-25:VTC\r\n"+
"Reserved\r\n"+
"^^^^\r\n"+
"0-26\r\n"+
"kWh meter\r\n"+
"^^^^\r\n"+
"0-27\r\n"+
"MWh meter\r\n"+
"^^^^\r\n"+
"0-28\r\n"+
"IO processor software ID\r\n"+
"^^^^\r\n"+
"0-29\r\n"+
"Motor control software ID\r\n"+
"^^^^\r\n"+
"0-30\r\n"+
"Drive serial number\r\n"+
"^^^^\r\n"+
"0-31\r\n"+
"Drive serial number\r\n"+
"^^^^";
		/// <summary>
		/// Sizes all group 0 arrays. The last parameter, 31, has no list row of its own; its value
		/// appears inside parameter 30's text.
		/// </summary>
		public const int ParaNO_Group0=31;
		public struct PowerRating
		{
			public int Size;
			public string PowerValue;
			public int DriveType;
			public string PowerUnit;
			public string Voltage;
		};
		/// <summary>
		/// Each entry follows the "SizeN value unit voltage" form that Get_SizeNO and Get_Voltage
		/// search power rating text for.
		/// </summary>
		public static string[] PowerRatingList_kW_V104=new string[24]
																												 {"Size1 0.37kW 230V 3 phase output",
																												 "Size1 0.75kW 230V 3 phase output",
																												 "Size1 1.5kW 230V 3 phase output",
																												 "Size2 1.5kW 230V 3 phase output",
																												 "Size2 2.2kW 230V 3 phase output",
																												 "Size2 0.75kW 400V 3 phase output",
																												 "Size2 1.5kW 400V 3 phase output",
																												 "Size2 2.2kW 400V 3 phase output",
																												 "Size2 4.0kW 400V 3 phase output",
																												 "Size3 5.5kW 400V 3 phase output",
																												 "Size3 7.5kW 400V 3 phase output",
																												 "Size3 11.0kW 400V 3 phase output",
																												 "Size3 15.0kW 400V 3 phase output",
																												 "Size4 18.5kW 400V 3 phase output",
																												 "Size4 22.0kW 400V 3 phase output",
																												 "Size4 30.0kW 400V 3 phase output",
																												 "Size4 37.0kW 400V 3 phase output",
																												 "Size5 45.0kW 400V 3 phase output",
																												 "Size5 55.0kW 400V 3 phase output",
																												 "Size5 75.0kW 400V 3 phase output",
																												 "Size5 90.0kW 400V 3 phase output",
																												 "Size6 110.0kW 400V 3 phase output",
																												 "Size6 132.0kW 400V 3 phase output",
																												 "Size6 160.0kW 400V 3 phase output"};
		/// <summary>
		/// Lines up entry by entry with PowerRatingList_kW_V104, giving the HP counterpart of each,
		/// with 460V where the kW list has 400V.
		/// </summary>
		public static string[] PowerRatingList_HP_V104=new string[24]
																												 {"Size1 0.5HP 230V 3 phase output",
																												 "Size1 1.0HP 230V 3 phase output",
																												 "Size1 2.0HP 230V 3 phase output",
																												 "Size2 2.0HP 230V 3 phase output",
																												 "Size2 3.0HP 230V 3 phase output",
																												 "Size2 1.0HP 460V 3 phase output",
																												 "Size2 2.0HP 460V 3 phase output",
																												 "Size2 3.0HP 460V 3 phase output",
																												 "Size2 5.0HP 460V 3 phase output",
																												 "Size3 7.5HP 460V 3 phase output",
																												 "Size3 10.0HP 460V 3 phase output",
																												 "Size3 15.0HP 460V 3 phase output",
																												 "Size3 20.0HP 460V 3 phase output",
																												 "Size4 25.0HP 460V 3 phase output",
																												 "Size4 30.0HP 460V 3 phase output",
																												 "Size4 40.0HP 460V 3 phase output",
																												 "Size4 50.0HP 460V 3 phase output",
																												 "Size5 60.0HP 460V 3 phase output",
																												 "Size5 75.0HP 460V 3 phase output",
																												 "Size5 100.0HP 460V 3 phase output",
																												 "Size5 120.0HP 460V 3 phase output",
																												 "Size6 160.0HP 460V 3 phase output",
																												 "Size6 200.0HP 460V 3 phase output",
																												 "Size6 250.0HP 460V 3 phase output"};

		/// <summary>
		/// PFactor divides the rpm result in Convert_Group0_IV_DV_SpeedValue and is saved as its
		/// own field in the file; a new document starts it at 1.
		/// </summary>
		protected int PFactor;
		protected String PowerUnit;
		protected String Language;
		/// <summary>
		/// ParaSetSize and ParaSetVoltage choose the default switching-frequency text in
		/// Display_ListPara_EditForm_DefaultSelection. The (language, powerUnit) constructor starts
		/// them at size 1 and 230V.
		/// </summary>
		protected int ParaSetSize;
		protected String ParaSetVoltage;
		/// <summary>
		/// True for a document from the parameterless constructor and false for the other two,
		/// until the documentEmpty setter changes it.
		/// </summary>
		private bool DocumentEmpty;
		protected bool DocumentModified;
		protected bool DocumentWriteProtect;
		protected String DocumentName;
		protected String DocumentUserDescription;
		protected String DocumentDirectory;
		/// <summary>
		/// Becomes true when the document is loaded from or saved to a file; there is no public
		/// setter.
		/// </summary>
		protected bool DocumentIsFile;
		/// <summary>
		/// One row per group index. Judge_Para_AffectExtraParaValidity returns false for the listed
		/// ParaNO values, for example 27 and 37 at index 1; the -1 rows match no positive ParaNO.
		/// </summary>
		private int[][] Para_NOT_AffectGroup5_6_Valid=new int[][]
																									{new int[] {14},
																									new int[] {27,37},
																									new int[] {-1},
																									new int[] {-1}};
		/// <summary>
		/// Gives the index of each header field in MetaDataFromFile after the '#' split.
		/// NormalParameter (6) is where the per-parameter readers start counting.
		/// </summary>
		public enum POSITION_FILE
		{
			UserDescription,
			CommAddress,
			PowerUnit,
			Language,
			WriteProtect,
			PFactor,
			NormalParameter
		};
		/// <summary>
		/// Only the outer array of four rows is created; each row stays null until assigned, and
		/// Judge_ParameterReserved throws on a null row.
		/// </summary>
		protected int[][] Para_Reserved=new int[4][];
		/// <summary>
		/// Starts with a space, so appending it to a value gives text such as "35 °C", while every
		/// other unit is appended with no gap.
		/// </summary>
		public static string DEGREE=" "+'°'+"C";
		/// <summary>
		/// Pairs display strings (current, default, max, min, unit) with the raw integers they are
		/// formatted from. Decimal is the number of implied decimal places, and Boundary is the
		/// digit count at which one displayed decimal is dropped. Because it is a struct held in
		/// arrays, changes must be assigned through RangeParameters[i][j].Field; editing a local
		/// copy leaves the array unchanged.
		/// </summary>
		public struct RangeParameter
		{
			public String CurrentValue;
			public String DefaultValue;
			public String MaxValue;
			public String MinValue;
			public String ParameterUnit;
			public int GroupNO;
			public int ParaNO;
			public int InternalValue_CurrentValue;
			public int InternalValue_MaxValue;
			public int InternalValue_MinValue;
			public int Boundary;
			public int Decimal;
			public int DisplaySymbol;
		};

		/// <summary>
		/// The chosen entry is kept as an index into ParameterList. The file stores DefaultIndex
		/// and CurrentIndex, not the list text.
		/// </summary>
		public struct ListParameter
		{
			public int DefaultIndex;
			public int CurrentIndex;
			public String[] ParameterList;
			public bool ReadOnly;
			public int GroupNO;
			public int ParaNO;
			public int InternalValue_CurrentValue;
			public int Boundary;
			public int Decimal;
			public int DisplaySymbol;
		};
		/// <summary>
		/// The outer arrays have NUMBER_GROUPS slots, but each per-group inner array starts null.
		/// The file readers, Write_ParaSet_File and every accessor index into them, so they must be
		/// assigned before use.
		/// </summary>
		protected RangeParameter[][] RangeParameters=new RangeParameter[NUMBER_GROUPS][];
		protected ListParameter[][] ListParameters=new ListParameter[NUMBER_GROUPS][];
		/// <summary>
		/// Decides whether Write_ParaSet_File appends the '$' tail; the file constructor sets it
		/// when such a tail is found.
		/// </summary>
		private bool Group5_6_Valid;
		private int[][] Group5_6_Parameters_IV;
		/// <summary>
		/// Static, so these counts are shared by every instance. ReadRangePara_Number and
		/// ReadListPara_Number return them: four parameters for group index 0 and none for the
		/// other groups.
		/// </summary>
		protected static int[] NUMBER_RANGEPARAS=new int[NUMBER_GROUPS] {4,
																				   0,
																				   0,
																				   0};
		protected static int[] NUMBER_LISTPARAS=new int[NUMBER_GROUPS] {4,
																				 0,
																				 0,
																				 0};
		/// <summary>
		/// Sized per group and starts with four zero entries.
		/// </summary>
		public static int[] NUMBER_PARAS=new int[NUMBER_GROUPS];

		/// <summary>
		/// Describes one read-only status value. CurrentValue is the formatted text and
		/// ParameterUnit is appended to it in the list view. The P028 to P030 converters reuse
		/// Boundary as an extra number to print, not as a digit limit.
		/// </summary>
		public struct Group0Parameter
		{
			public String CurrentValue;
			public String ParameterUnit;
			public int InternalValue_CurrentValue;
			public int ParaNO;
			public int Boundary;
			public int Decimal;
			public int DisplaySymbol;
			public String Description;
		};
		
		/// <summary>
		/// Entry i describes the group 0 parameter numbered i+1. The last two entries both read
		/// "Drive serial number" because parameters 30 and 31 are shown together as one text.
		/// </summary>
		public static String[] Group0_Description=new String[ParaNO_Group0]
																								{"Bipolar analog input value",
																								"2nd analog input value",
																								"Speed controller reference",
																								"Digital speed ref(digi pot)",
																								"Torque controller reference",
																								"User PID ref input",
																								"User PID feedback",
																								"User PID error input",
																								"User PID P-term",
																								"User PID I-term",
																								"User PID D-term",
																								"User PID output",
																								"Output Torque",
																								"Magnetising current",
																								"Rotor current",
																								"Field strength",
																								"Stator resistance",
																								"Stator inductance",
																								"Rotor resistance",
																								"DC bus voltage",
																								"Drive temperature",
																								"Supply voltage L1-L2",
																								"Supply voltage L2-L3",
																								"Supply voltage L3-L1",
																								"Estimated Rotor Speed",
																								"kWh meter",
																								"MWh meter",
																								"IO processor software ID",
																								"Motor control software ID",
																								"Drive serial number",
																								"Drive serial number"};
		/// <summary>
		/// Initialize_Group0 fills units, numbers and descriptions, and WriteGroup0Para_IV fills
		/// raw values; WriteGroup0_ConvertInternalValue then turns the raw values into CurrentValue
		/// text.
		/// </summary>
		protected Group0Parameter[] Group0Parameters=new Group0Parameter[ParaNO_Group0];

		/// <summary>
		/// The _Current arrays hold the text in use. Load_LanguageDescription_Default copies the
		/// _Default arrays into them, and Read_LanguageDescriptionFile replaces them with imported
		/// arrays.
		/// </summary>
		protected String[][] ShortDescription_Current=new String[NUMBER_GROUPS][];
		protected String[][] LongDescription_Current=new String[NUMBER_GROUPS][];
		protected String[]  Group0ShortDescription_Current=new String[ParaNO_Group0];
		protected String[]  Group0LongDescription_Current=new String[ParaNO_Group0];

		protected String[][] ShortDescription_Default=new String[NUMBER_GROUPS][];
		protected String[][] LongDescription_Default=new String[NUMBER_GROUPS][];
		protected String[]  Group0ShortDescription_Default=new String[ParaNO_Group0];
		protected String[]  Group0LongDescription_Default=new String[ParaNO_Group0];
		/// <summary>
		/// Keeps the '#'-split fields from the file constructor until Read_ParaSet_File or
		/// Read_ParaSet_File_Old reads the per-parameter part. One of those two must run after
		/// construction.
		/// </summary>
		private String[] MetaDataFromFile;
		protected int ParaFileVersion;

		/// <summary>
		/// Creates a placeholder document. Language, PowerUnit, PFactor and Group5_6_Parameters_IV
		/// stay unset, so the extra-group accessors throw NullReferenceException. Group0Parameters
		/// keep ParaNO 0 because Initialize_Group0 is not called.
		/// </summary>
		public ParaDoc_Drive()
		{
			DocumentEmpty=true;
			DocumentWriteProtect=false;
			DocumentUserDescription="";
			DocumentDirectory="";
			DocumentName="";
			DocumentIsFile=false;			
		}

		/// <summary>
		/// Creates an unsaved document named "Untitled" for size 1 at 230V with PFactor 1,
		/// allocates two zeroed extra groups of 20 and sets up group 0 units and numbers.
		/// </summary>
		public ParaDoc_Drive(String language,String powerUnit)
		{
			DocumentEmpty=false;
			DocumentWriteProtect=false;
			DocumentModified=false;
			DocumentName=ParaDoc_Drive.DEFAULTFILENAME;
			DocumentDirectory="";
			DocumentIsFile=false;			
			DocumentUserDescription="";
			Language=language;
			PowerUnit=powerUnit;
			PFactor=1;
			ParaSetSize=1;
			ParaSetVoltage=VOLTAGE_230;
			// Extra groups start as zeros with Group5_6_Valid false, so saving this document
			// writes no '$' tail until group5_6_Valid is set.
			Group5_6_Valid=false;
			Group5_6_Parameters_IV=new int[NUMBER_EXTRAGROUPS][];
			Group5_6_Parameters_IV[0]=new int[PARANUMBER_GROUP5];
			Group5_6_Parameters_IV[1]=new int[PARANUMBER_GROUP6];
			// Group 0 descriptions are copied from Group0ShortDescription_Current as it stands at
			// this moment; entries not yet loaded are copied as null.
			Initialize_Group0();
		}
		/// <summary>
		/// Gives each group 0 slot its unit and its 1-based ParaNO. Loop bounds are PI_G0 indexes
		/// with exclusive upper ends; for example P005 to P014 covers indexes 4 to 12, and index 13
		/// is set by the next loop.
		/// </summary>
		public void Initialize_Group0()
		{
			// Indexes 0 to 2 (parameters 1 to 3) are percentages.
			for(int i=0;i<3;i++)
			{
				Group0Parameters[i].ParameterUnit=ParaDoc_Drive.PERCENT;
				Group0Parameters[i].ParaNO=i+1;
			}
			Group0Parameters[(int)PI_G0.P004].ParameterUnit=ParaDoc_Drive.HZ;
			Group0Parameters[(int)PI_G0.P004].ParaNO = (int)PI_G0.P004 + 1;
			// Indexes 4 to 12 (parameters 5 to 13) are percentages.
			for(int i = (int)PI_G0.P005;i<(int)PI_G0.P014;i++)
			{
				Group0Parameters[i].ParameterUnit=ParaDoc_Drive.PERCENT;
				Group0Parameters[i].ParaNO = i+1;
			}
			// Indexes 13 and 14 (parameters 14 and 15) are amperes.
			for(int i=(int)PI_G0.P014;i<(int)PI_G0.P016;i++)
			{
				Group0Parameters[i].ParameterUnit=ParaDoc_Drive.A;
				Group0Parameters[i].ParaNO = i+1;
			}
			Group0Parameters[(int)PI_G0.P016].ParameterUnit="%";
			Group0Parameters[(int)PI_G0.P016].ParaNO = (int)PI_G0.P016 + 1;
			Group0Parameters[(int)PI_G0.P017].ParameterUnit="Ohm";
			Group0Parameters[(int)PI_G0.P017].ParaNO = (int)PI_G0.P017 + 1;
			Group0Parameters[(int)PI_G0.P018].ParameterUnit="H";
			Group0Parameters[(int)PI_G0.P018].ParaNO = (int)PI_G0.P018 + 1;
			Group0Parameters[(int)PI_G0.P019].ParameterUnit="Ohm";
			Group0Parameters[(int)PI_G0.P019].ParaNO = (int)PI_G0.P019 + 1;
			Group0Parameters[(int)PI_G0.P020].ParameterUnit="V";
			Group0Parameters[(int)PI_G0.P020].ParaNO = (int)PI_G0.P020 + 1;
			Group0Parameters[(int)PI_G0.P021].ParameterUnit=ParaDoc_Drive.DEGREE;
			Group0Parameters[(int)PI_G0.P021].ParaNO = (int)PI_G0.P021 + 1;
			// Indexes 21 to 23 (parameters 22 to 24) are volts.
			for(int i = (int)PI_G0.P022;i<(int)PI_G0.P025;i++)
			{
				Group0Parameters[i].ParameterUnit=ParaDoc_Drive.V;
				Group0Parameters[i].ParaNO = i+1;
			}
			Group0Parameters[(int)PI_G0.P025].ParameterUnit=ParaDoc_Drive.HZ;
			Group0Parameters[(int)PI_G0.P025].ParaNO = (int)PI_G0.P025 + 1;
			Group0Parameters[(int)PI_G0.P026].ParameterUnit="kWh";
			Group0Parameters[(int)PI_G0.P026].ParaNO = (int)PI_G0.P026 + 1;
			Group0Parameters[(int)PI_G0.P027].ParameterUnit="MWh";
			Group0Parameters[(int)PI_G0.P027].ParaNO = (int)PI_G0.P027 + 1;
			// Indexes 27 to 30 (parameters 28 to 31) get an empty unit, since their converters
			// build complete texts of their own.
			for(int i = (int)PI_G0.P028;i<ParaNO_Group0;i++)
			{
				Group0Parameters[i].ParameterUnit="";
				Group0Parameters[i].ParaNO = i+1;
			}
			for(int i=0;i<ParaNO_Group0;i++)
			{
				Group0Parameters[i].Description=ReadGroup0ShortDescription(i);
			}
		}
		#region read group0 values
		/// <summary>
		/// The group 0 readers take a 0-based slot, not a ParaNO; slot 3 returns ParaNO 4.
		/// </summary>
		public int ReadGroup0Para_ParaNO(int IndexPara)
		{
			return Group0Parameters[IndexPara].ParaNO;
		}

		public String ReadGroup0Para_Current(int IndexPara)
		{
			return Group0Parameters[IndexPara].CurrentValue;
		}

		public String ReadGroup0Para_ParaUnit(int IndexPara)
		{
			return Group0Parameters[IndexPara].ParameterUnit;
		}
		#endregion

		/// <summary>
		/// Copies four entries of InternalValues into the slot: the PI.CV entry becomes the raw
		/// current value, and the PI.DECIMAL, PI.BOUNDARY and PI.DISPLAYSYMBOL entries go to the
		/// matching fields. The text is produced later by WriteGroup0_ConvertInternalValue.
		/// </summary>
		public void WriteGroup0Para_IV(int[] InternalValues,int ParaIndex)
		{
			Group0Parameters[ParaIndex].InternalValue_CurrentValue=InternalValues[(int)PI.CV];
			Group0Parameters[ParaIndex].Decimal=InternalValues[(int)PI.DECIMAL];
			Group0Parameters[ParaIndex].Boundary=InternalValues[(int)PI.BOUNDARY];
			Group0Parameters[ParaIndex].DisplaySymbol=InternalValues[(int)PI.DISPLAYSYMBOL];
		}

		/// <summary>
		/// Returns false when ParaNO appears in the Para_NOT_AffectGroup5_6_Valid row for
		/// GroupIndex, and true otherwise. For example, group index 1 with ParaNO 37 gives false
		/// and ParaNO 36 gives true. A GroupIndex above 3 throws IndexOutOfRangeException.
		/// </summary>
		public bool Judge_Para_AffectExtraParaValidity(int GroupIndex,int ParaNO)
		{
			foreach(int item in Para_NOT_AffectGroup5_6_Valid[GroupIndex])
				if(item==ParaNO)
					return false;
			return true;
		}

		/// <summary>
		/// Builds a document from saved text. An optional '$' tail holds the extra-group values;
		/// the part before it is split on '#' into MetaDataFromFile, and the header fields are read
		/// here. The per-parameter fields are left for Read_ParaSet_File or Read_ParaSet_File_Old.
		/// </summary>
		public ParaDoc_Drive(String dataFromFile,String FileDirectory,String FileName,int fileVersion)
		{
			DocumentEmpty=false;
			DocumentModified=false;
			DocumentIsFile=true;
			DocumentDirectory=FileDirectory;
			DocumentName=FileName;
			ParaFileVersion=fileVersion;
			Group5_6_Valid=false;
			Group5_6_Parameters_IV=new int[NUMBER_EXTRAGROUPS][];
			Group5_6_Parameters_IV[0]=new int[PARANUMBER_GROUP5];
			Group5_6_Parameters_IV[1]=new int[PARANUMBER_GROUP6];

			//Get the extended parameters in the parameter file 
			int markExtraValid=dataFromFile.IndexOf(Convert.ToChar("$")); 
			// The first '$' starts the tail, which is split on '*' and read in row order, group
			// 5's 20 values before group 6's. A tail written by Write_ParaSet_File ends with '*',
			// so the split gives 41 parts and the empty last one is not read. Fewer than 40 parts
			// throws IndexOutOfRangeException, and a non-numeric part throws FormatException.
			if(-1!=markExtraValid)
			{
				String contentExtra=dataFromFile.Substring(markExtraValid+1,dataFromFile.Length-markExtraValid-1);
				char[] delimiter={Convert.ToChar(ParaDoc_Drive.MARK_MODIFIED)};
				String[] parameterExtra=contentExtra.Split(delimiter);
				int count=0;
				for(int i=0;i<Group5_6_Parameters_IV.Length;i++)
					for(int j=0;j<Group5_6_Parameters_IV[i].Length;j++)
						Group5_6_Parameters_IV[i][j]=Convert.ToInt32(parameterExtra[count++]);
				Group5_6_Valid=true;
				// The tail is cut off before the '#' split so its characters do not end up inside
				// the last metadata field.
				dataFromFile=dataFromFile.Substring(0,markExtraValid);
			}

			char[] delimiter1={Convert.ToChar("#")};
			// Every field written by Write_ParaSet_File ends with '#', so the split also gives an
			// empty element after the last real field.
			MetaDataFromFile=dataFromFile.Split(delimiter1);
			DocumentUserDescription=MetaDataFromFile[(int)POSITION_FILE.UserDescription];
			// PowerUnit and Language are taken as raw text, with no check against KW, HP or any
			// known language.
			PowerUnit=MetaDataFromFile[(int)POSITION_FILE.PowerUnit];
			Language=MetaDataFromFile[(int)POSITION_FILE.Language];
			// Stored as "0" or "1"; any non-zero integer reads as true, and non-numeric text
			// throws FormatException.
			DocumentWriteProtect=Convert.ToBoolean(Convert.ToInt32(MetaDataFromFile[(int)POSITION_FILE.WriteProtect]));
			PFactor=Convert.ToInt32(MetaDataFromFile[(int)POSITION_FILE.PFactor]);
			// Loading a file also overwrites the application-wide power unit and language in
			// MainForm.Configurations with the values from this file.
			MainForm.Configurations.PowerUnit=PowerUnit;
			MainForm.Configurations.Language=Language;
		}


		/// <summary>
		/// For group 2 parameter 24 (PN_G2.P224), returns a switching-frequency text chosen from
		/// frame size and voltage; any other parameter gets its stored default list entry. The
		/// tests run in order: size 1 or 2 at 230V gives "16kHz" and size 2 at 400V or 460V gives
		/// "8kHz". Sizes 3 to 6 give "4kHz", and size 1 at 400V matches no test and gives
		/// "Unknown".
		/// </summary>
		public String Display_ListPara_EditForm_DefaultSelection(int groupNO,int paraNO,int groupIndex,int paraIndex)
		{
			if(2==groupNO && (int)PN_G2.P224==paraNO)			
				if ((1==ParaSetSize||2==ParaSetSize) && VOLTAGE_230==ParaSetVoltage)
					return "16kHz";				
				else if(2==ParaSetSize && (VOLTAGE_400==ParaSetVoltage || VOLTAGE_460 == ParaSetVoltage))
					return "8kHz";
				else if(3==ParaSetSize || 4==ParaSetSize )
					return "4kHz";
				else  if(5==ParaSetSize || 6==ParaSetSize )
					return "4kHz";
				else
					return "Unknown";							
			else
				return this.ReadListPara_DefaultSelection(groupIndex,paraIndex);
		}

		/// <summary>
		/// Reads the per-parameter fields in fixed order from NormalParameter onward: five strings
		/// per range parameter (default, max, min, current, unit), group by group, then two
		/// integers per list parameter (default index, current index). The loops mirror those in
		/// Write_ParaSet_File. With one range parameter in group index 0, its fields come from
		/// positions 6 to 10 and the next read starts at 11.
		/// </summary>
		protected virtual void Read_ParaSet_File()
		{
			int count=(int)POSITION_FILE.NormalParameter;
			for(int i=0;i<RangeParameters.Length;i++)
				for(int j=0;j<RangeParameters[i].Length;j++)
				{
					RangeParameters[i][j].DefaultValue=MetaDataFromFile[count++];
					RangeParameters[i][j].MaxValue=MetaDataFromFile[count++];
					RangeParameters[i][j].MinValue=MetaDataFromFile[count++];
					RangeParameters[i][j].CurrentValue=MetaDataFromFile[count++];
					RangeParameters[i][j].ParameterUnit=MetaDataFromFile[count++];					
				}

			for(int i=0;i<ListParameters.Length;i++)
				for(int j=0;j<ListParameters[i].Length;j++)
				{
					ListParameters[i][j].DefaultIndex=Convert.ToInt32(MetaDataFromFile[count++]);
					ListParameters[i][j].CurrentIndex=Convert.ToInt32(MetaDataFromFile[count++]);					
				}
		}

		/// <summary>
		/// Reads a layout that differs from Read_ParaSet_File at two points. Range parameter index
		/// 12 of group index 1 has no fields in the file: it is filled with "0.0" values and a "%"
		/// unit without advancing count. Two extra fields sit before list parameter index 3 of
		/// group index 1 and are skipped.
		/// </summary>
		protected virtual void Read_ParaSet_File_Old()
		{
			int count=(int)POSITION_FILE.NormalParameter;
			for(int i=0;i<RangeParameters.Length;i++)
				for(int j=0;j<RangeParameters[i].Length;j++)
					if(1==i && 12==j)
						{												
							RangeParameters[i][j].DefaultValue="0.0";
							RangeParameters[i][j].MaxValue="0.0";
							RangeParameters[i][j].MinValue="0.0";
							RangeParameters[i][j].CurrentValue="0.0";
							RangeParameters[i][j].ParameterUnit="%";
						}
					else
						{						
							RangeParameters[i][j].DefaultValue=MetaDataFromFile[count++];
							RangeParameters[i][j].MaxValue=MetaDataFromFile[count++];
							RangeParameters[i][j].MinValue=MetaDataFromFile[count++];
							RangeParameters[i][j].CurrentValue=MetaDataFromFile[count++];
							RangeParameters[i][j].ParameterUnit=MetaDataFromFile[count++];
						}

			for(int i=0;i<ListParameters.Length;i++)
				for(int j=0;j<ListParameters[i].Length;j++)
				{
					if(1==i && 3==j)
					{						
						// Both skipped fields are discarded; the default and current indexes are
						// then read from the two fields that follow.
						count++;
						count++;
					}
					ListParameters[i][j].DefaultIndex=Convert.ToInt32(MetaDataFromFile[count++]);
					ListParameters[i][j].CurrentIndex=Convert.ToInt32(MetaDataFromFile[count++]);
				}
		}
			
		#region read group5 and 6 values
		/// <summary>
		/// Returns the row length, which is 20 for both rows as the populated constructors create
		/// them.
		/// </summary>
		public int ReadExtraPara_Number(int GroupIndex)
		{
			return Group5_6_Parameters_IV[GroupIndex].Length;
		}
        #endregion

		/// <summary>
		/// Stores a raw value with no range check; it reaches the file only when Group5_6_Valid is
		/// true.
		/// </summary>
		public void WriteExtraPara_IV(int InternalValue,int GroupIndex,int ParaIndex)	
		{
				Group5_6_Parameters_IV[GroupIndex][ParaIndex]=InternalValue;
		}

		#region public accessors
		public bool documentEmpty
		{
			get
			{
				return this.DocumentEmpty;
			}
			set
			{
				this.DocumentEmpty=value;
			}
		}

		/// <summary>
		/// Cleared by SaveDocument and by both populated constructors; marking edits is left to
		/// callers.
		/// </summary>
		public bool documentModified
		{
			get
			{
				return this.DocumentModified;
			}
			set
			{
				this.DocumentModified=value;
			}
		}

		/// <summary>
		/// The flag is saved as "1" or "0" and read back by the file constructor.
		/// </summary>
		public bool documentWriteProtect
		{
			get
			{
				return this.DocumentWriteProtect;
			}
			set
			{
				this.DocumentWriteProtect=value;
			}
		}

		/// <summary>
		/// Read-only outside the class; SaveDocument and the file constructor are what set it to
		/// true.
		/// </summary>
		public bool documentIsFile
		{
			get
			{
				return this.DocumentIsFile;
			}
		}

		public String documentUserDescription
		{
			get
			{
				return this.DocumentUserDescription;
			}
			set
			{
				this.DocumentUserDescription=value;
			}
		}

		/// <summary>
		/// Setting the language does not reload descriptions; Load_LanguageDescription_Other reads
		/// the new value only when it is called.
		/// </summary>
		public String language
		{
			get
			{
				return Language;
			}
			set
			{
				Language=value;
			}
		}

		/// <summary>
		/// DocumentDirectory and DocumentName together form the path SaveDocument writes to.
		/// </summary>
		public String documentName
		{
			get
			{
				return DocumentName;
			}
			set
			{
				DocumentName=value;
			}
		}

		/// <summary>
		/// Setting this to true makes the next save append the extra-group tail, whatever values
		/// the rows hold.
		/// </summary>
		public bool group5_6_Valid
		{
			get
			{
				return this.Group5_6_Valid;
			}
			set
			{
				this.Group5_6_Valid=value;
			}
		}

		public String documentDirectory
		{
			get
			{
				return DocumentDirectory;
			}
			set
			{
				DocumentDirectory=value;
			}
		}
		#endregion

		#region write methods for list parameters
		/// <summary>
		/// No check against the length of ParameterList; an out-of-range index is stored and fails
		/// only when ReadListPara_CurrentSelection looks it up.
		/// </summary>
		public void WriteListPara_CurrentIndex(int IndexGroup,int IndexPara,int currentIndex)
		{
			ListParameters[IndexGroup][IndexPara].CurrentIndex=currentIndex;
		}

		/// <summary>
		/// Stores the caller's array itself, so later changes to that array show through the list
		/// readers.
		/// </summary>
		public void WriteListPara_ParameterList(int IndexGroup,int IndexPara,String[] list)
		{
			ListParameters[IndexGroup][IndexPara].ParameterList=list;
		}
		#endregion

		#region read methods for list parameters
		/// <summary>
		/// Looks up the text at CurrentIndex in ParameterList. WriteListPara_ParameterList must
		/// have run for this parameter, and an index outside the list throws
		/// IndexOutOfRangeException.
		/// </summary>
		public String ReadListPara_CurrentSelection(int IndexGroup,int IndexPara)
		{
			int currentIndex=ListParameters[IndexGroup][IndexPara].CurrentIndex;
			return ListParameters[IndexGroup][IndexPara].ParameterList[currentIndex];
		}

		public int ReadListPara_CurrentIndex(int IndexGroup,int IndexPara)
		{
			return ListParameters[IndexGroup][IndexPara].CurrentIndex;			
		}

		public int ReadListPara_DefaultIndex(int IndexGroup,int IndexPara)
		{
			return ListParameters[IndexGroup][IndexPara].DefaultIndex;
		}
		
		/// <summary>
		/// The base version answers false for every parameter; being virtual, it can be overridden.
		/// </summary>
		public virtual bool Judge_AddressParameter(int GroupNO,int ParaNO)
		{
			return false;
		}
	
		/// <summary>
		/// Stores the default index without checking it against ParameterList.
		/// </summary>
		public void WriteListPara_DefaultIndex(int IndexGroup,int IndexPara,int defaultIndex)
		{
			ListParameters[IndexGroup][IndexPara].DefaultIndex=defaultIndex;
		}

		/// <summary>
		/// Same lookup as ReadListPara_CurrentSelection but using DefaultIndex;
		/// Display_ListPara_EditForm_DefaultSelection falls back on it.
		/// </summary>
		protected String ReadListPara_DefaultSelection(int IndexGroup,int IndexPara)
		{
			int defaultIndex=ListParameters[IndexGroup][IndexPara].DefaultIndex;
			return ListParameters[IndexGroup][IndexPara].ParameterList[defaultIndex];
		}
		
		public int ReadListPara_ParaNO(int IndexGroup,int IndexPara)
		{
			return ListParameters[IndexGroup][IndexPara].ParaNO;
		}

		public bool ReadListPara_ReadOnly(int IndexGroup,int IndexPara)
		{
			return ListParameters[IndexGroup][IndexPara].ReadOnly;
		}
		#endregion

		#region read methods for range parameters
		/// <summary>
		/// The _DV readers return display strings, which are only as up to date as the last
		/// conversion or file read; ReadRangePara_Current_IV returns the raw integer.
		/// </summary>
		public String ReadRangePara_Current_DV(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].CurrentValue;
		}

		public String ReadRangePara_Max_DV(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].MaxValue;
		}

		public String ReadRangePara_Min_DV(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].MinValue;
		}

		public String ReadRangePara_Default_DV(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].DefaultValue;
		}

		/// <summary>
		/// Public, while the max, min, default and unit writers below are protected.
		/// </summary>
		public void WriteRangePara_Current_DV(int IndexGroup,int IndexPara,String Value)
		{
			RangeParameters[IndexGroup][IndexPara].CurrentValue=Value;
		}

		/// <summary>
		/// These protected setters are what Convert_Hz_rpm and Convert_rpm_Hz use to rewrite the
		/// limits and the default.
		/// </summary>
		protected void WriteRangePara_Max_DV(int IndexGroup,int IndexPara,String Value)
		{
			RangeParameters[IndexGroup][IndexPara].MaxValue=Value;
		}

		protected void WriteRangePara_Min_DV(int IndexGroup,int IndexPara,String Value)
		{
			RangeParameters[IndexGroup][IndexPara].MinValue=Value;
		}

		protected void WriteRangePara_Default_DV(int IndexGroup,int IndexPara,String Value)
		{
			RangeParameters[IndexGroup][IndexPara].DefaultValue=Value;
		}

		protected void WriteRangePara_ParameterUnit(int IndexGroup,int IndexPara,String Value)
		{
			RangeParameters[IndexGroup][IndexPara].ParameterUnit=Value;
		}

		public int ReadRangePara_ParaNO(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].ParaNO;
		}

		public String ReadRangePara_Unit(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].ParameterUnit;
		}
		#endregion
		
		#region read write para descriptions
		/// <summary>
		/// Takes 0-based group and description indexes into the current-language text.
		/// </summary>
		protected String ReadShortDescription(int IndexGroup,int IndexDescription)
		{
			return ShortDescription_Current[IndexGroup][IndexDescription];
		}

		/// <summary>
		/// Public counterpart of ReadShortDescription, returning the long text in the current
		/// language.
		/// </summary>
		public String ReadLongDescription(int IndexGroup,int IndexDescription)
		{
			return LongDescription_Current[IndexGroup][IndexDescription];
		}

		/// <summary>
		/// Indexed by 0-based slot; Initialize_Group0 copies these texts into Group0Parameters.
		/// </summary>
		public String ReadGroup0ShortDescription(int index)
		{
			return Group0ShortDescription_Current[index];
		}
		#endregion

		/// <summary>
		/// The base versions of these hooks return null or false. Get_SizeNO and Get_Voltage call
		/// Get_PowerRatingText, so they need an override that returns text.
		/// </summary>
		public virtual String Get_CmdYContents(int GroupNO,int ParaNO)
		{
			return null;
		}
		public virtual String Get_PowerRatingText()
		{
			return null;
		}

		public virtual bool Judge_ExtendParaAcc()
		{
			return false;
		}
		/// <summary>
		/// Returns the first frame number from 1 to 6 whose "SizeN" appears in the power rating
		/// text, or 0 if none does; "Size3 5.5kW 400V 3 phase output" gives 3. Null rating text, as
		/// the base Get_PowerRatingText returns, throws NullReferenceException.
		/// </summary>
		public int Get_SizeNO()
		{
			String powerRatingText=this.Get_PowerRatingText();
			for(int i=1;i<=6;i++)
				if(-1!=powerRatingText.IndexOf("Size"+i.ToString()))
					return i;
			return 0;
		}
		/// <summary>
		/// Returns the first voltage string found, checking from 115V upward, or null if none
		/// matches; "Size2 1.0HP 460V 3 phase output" gives "460V". Like Get_SizeNO, it needs
		/// non-null rating text.
		/// </summary>
		public String Get_Voltage()
		{
			String powerRatingText=this.Get_PowerRatingText();
			if(-1!=powerRatingText.IndexOf(VOLTAGE_115))
				return VOLTAGE_115;
			if(-1!=powerRatingText.IndexOf(VOLTAGE_230))
				return VOLTAGE_230;
			if(-1!=powerRatingText.IndexOf(VOLTAGE_400))
				return VOLTAGE_400;
			if(-1!=powerRatingText.IndexOf(VOLTAGE_460))
				return VOLTAGE_460;
			if(-1!=powerRatingText.IndexOf(VOLTAGE_525))
				return VOLTAGE_525;
			if(-1!=powerRatingText.IndexOf(VOLTAGE_575))
				return VOLTAGE_575;
			return null;
		}
		#region read methods for parameter list
		/// <summary>
		/// Returns the stored array itself, so a caller changing its entries changes this
		/// document's list.
		/// </summary>
		public String[] ReadListPara_ParameterList(int IndexGroup,int IndexPara)
		{
			return ListParameters[IndexGroup][IndexPara].ParameterList;
		}

		/// <summary>
		/// These counts come from the static tables shared by all instances, not from the lengths
		/// of this instance's arrays.
		/// </summary>
		public int ReadRangePara_Number(int GroupIndex)
		{
			return NUMBER_RANGEPARAS[GroupIndex];
		}

		public int ReadListPara_Number(int GroupIndex)
		{
			return NUMBER_LISTPARAS[GroupIndex];
		}
		#endregion
		
		/// <summary>
		/// The base version leaves ParaNO and InternalValue untouched; the ref parameters let an
		/// override change either value for the caller.
		/// </summary>
		public virtual void ModifySpecial_WritePara(int GroupNO,ref int ParaNO,ref Int16 InternalValue)
		{
		}

		public virtual ListViewItem[] ListView_ParameterSet_CreateItems(int GroupNO)
		{
			return null;
		}

		/// <summary>
		/// Builds list view rows for slots 0 to 29 only; parameter 31 gets no row because
		/// Convert_P030_IV_DV puts it inside parameter 30's text. Each row shows the number as two
		/// digits ("04"), the value with its unit appended ("25.0Hz") and the description.
		/// </summary>
		public ListViewItem[] ListView_Group0_CreateItems()
		{
			ListViewItem[] lvis=new ListViewItem[ParaNO_Group0-1];
			for(int i=0;i<lvis.Length;i++)
			{
				lvis[i]=new ListViewItem(String.Format("{0:D2}",Group0Parameters[i].ParaNO));
				lvis[i].SubItems.Add(Group0Parameters[i].CurrentValue+Group0Parameters[i].ParameterUnit);
				lvis[i].SubItems.Add(Group0Parameters[i].Description);				
			}
			return lvis;
		}

		/// <summary>
		/// Turns a raw integer into display text by dividing by 10 to the power Decimal. When
		/// Boundary is non-zero and the raw value reaches plus or minus 10 to the power Boundary,
		/// one decimal place is dropped. With Decimal 2 and Boundary 4, raw 9999 gives "99.99" and
		/// raw 15000 gives "150.0". The test uses the raw integer before division, and a Boundary
		/// of 0 turns it off.
		/// </summary>
		public String Convert_IV_DV_DriveStatus(int CurrentValue,int Decimal,int Boundary)
		{			
			float TempFloatCurrentValue=CurrentValue/(float)Math.Pow(10,Decimal);
			if(Boundary!=0)
				if (CurrentValue >= Math.Pow(10, Boundary) ||CurrentValue <= -1*Math.Pow(10, Boundary))
					return Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,true);
				else
					return Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,false);
			else
				return Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,false);
		}

		/// <summary>
		/// The base version reports that no index was found and leaves ParaIndex unchanged.
		/// </summary>
		public virtual bool Get_ParaIndex(int GroupNO, int RowNO,ref int ParaIndex)
		{
			return false;
		}

		/// <summary>
		/// Stores raw values for one range parameter. For DSP versions below 220 in group index 2
		/// (GI.GROUP3), parameter indexes 31 and 34 are multiplied by ten and given one decimal and
		/// boundary 4, so a raw 50 is kept as 500 and later shows as "50.0". Index 32 only gets
		/// boundary 4. The caller's array is changed in place by this rescaling.
		/// </summary>
		public void WriteRangePara_IV(int[] InternalValues,int GroupIndex,int ParaIndex,int DSPversion)
		{
			if(DSPversion<(int)DSPVersion.DSP_220 && GroupIndex==(int)GI.GROUP3)
				if(ParaIndex==31 || ParaIndex==34)
				{					
					InternalValues[(int)PI.CV]=InternalValues[(int)PI.CV]*10;
					InternalValues[(int)PI.MAX]=InternalValues[(int)PI.MAX]*10;
					InternalValues[(int)PI.MIN]=InternalValues[(int)PI.MIN]*10;
					InternalValues[(int)PI.DECIMAL]=1;
					InternalValues[(int)PI.BOUNDARY]=4;
				}
				else if(ParaIndex==32)
					InternalValues[(int)PI.BOUNDARY]=4;

			RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue=InternalValues[(int)PI.CV];
			RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue=InternalValues[(int)PI.MAX];
			RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue=InternalValues[(int)PI.MIN];
			RangeParameters[GroupIndex][ParaIndex].Decimal=InternalValues[(int)PI.DECIMAL];
			RangeParameters[GroupIndex][ParaIndex].Boundary=InternalValues[(int)PI.BOUNDARY];
			RangeParameters[GroupIndex][ParaIndex].DisplaySymbol=InternalValues[(int)PI.DISPLAYSYMBOL];
		}

		/// <summary>
		/// Unlike WriteRangePara_IV, this takes no max or min and makes no version adjustment; only
		/// the current value, decimal, boundary and display symbol are stored.
		/// </summary>
		public void WriteListPara_IV(int[] InternalValues,int GroupIndex,int ParaIndex)
		{
			ListParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue=InternalValues[(int)PI.CV];
			ListParameters[GroupIndex][ParaIndex].Decimal=InternalValues[(int)PI.DECIMAL];
			ListParameters[GroupIndex][ParaIndex].Boundary=InternalValues[(int)PI.BOUNDARY];
			ListParameters[GroupIndex][ParaIndex].DisplaySymbol=InternalValues[(int)PI.DISPLAYSYMBOL];
		}

		public virtual void WriteParaSet_ConvertInternalValue()
		{			
		}

		/// <summary>
		/// The base version leaves Sfactor as passed in, and WriteGroup0_ConvertInternalValue
		/// passes 0.
		/// </summary>
		public virtual void Get_S_P_Factor(ref int Sfactor)
		{	
		}
		
		/// <summary>
		/// Formats every group 0 raw value into CurrentValue, choosing a converter by ParaNO. Speed
		/// values 4 and 25 use Sfactor from Get_S_P_Factor, 28 and 29 print as a number plus a hex
		/// word, and 30 is combined with 31. Slots whose ParaNO was never set (0) take the normal
		/// path.
		/// </summary>
		public void WriteGroup0_ConvertInternalValue()
		{
			int Sfactor=0;
			// Sfactor stays 0 unless Get_S_P_Factor is overridden. The speed converter divides by
			// it in integer arithmetic, so a zero throws DivideByZeroException for parameters 4
			// and 25.
			Get_S_P_Factor(ref Sfactor);
			int index=-1;
			for(int i=0;i<ParaNO_Group0;i++)
			{
				index=i;
				switch(Group0Parameters[i].ParaNO)
				{
					// Parameter 31 is skipped here because Convert_P030_IV_DV already reads its
					// slot through ParaIndex+1.
					case (int)PN_G0.P031:
						continue;
					case (int)PN_G0.P004:
					case (int)PN_G0.P025:
						Convert_Group0_IV_DV_SpeedValue(index,Sfactor);
						break;
					case (int)PN_G0.P028:
					case (int)PN_G0.P029:
						Convert_P028_P029_IV_DV(index);
						break;
					case (int)PN_G0.P030:
						Convert_P030_IV_DV(index);
						break;
					default:
						Convert_Group0_IV_DV_Normal(index);
						break;
				}					
			}
		}

		/// <summary>
		/// Prints Boundary divided by 100 with two decimals, a space, then the raw value as four
		/// uppercase hex digits; Boundary 221 with raw 6699 gives "2.21 1A2B".
		/// </summary>
		private void Convert_P028_P029_IV_DV(int ParaIndex)
		{
			Group0Parameters[ParaIndex].CurrentValue=
				String.Format("{0:F2}",Group0Parameters[ParaIndex].Boundary/100f)+" "+String.Format("{0:X4}",Group0Parameters[ParaIndex].InternalValue_CurrentValue);
		}

		/// <summary>
		/// Joins this slot with the next one (parameter 31): this Boundary as two digits, this raw
		/// value as four, the next Boundary as two, a dash, then the next raw value as three.
		/// Boundary 12, raw 3456, then 7 and 89 give "12345607-089". ParaIndex must not be the last
		/// slot, since ParaIndex+1 is read.
		/// </summary>
		private void Convert_P030_IV_DV(int ParaIndex)
		{
			Group0Parameters[ParaIndex].CurrentValue=String.Format("{0:D2}",Group0Parameters[ParaIndex].Boundary)+String.Format("{0:D4}",Group0Parameters[ParaIndex].InternalValue_CurrentValue)+
				String.Format("{0:D2}",Group0Parameters[ParaIndex+1].Boundary)+"-"+String.Format("{0:D3}",Group0Parameters[ParaIndex+1].InternalValue_CurrentValue);
		}
		
		/// <summary>
		/// Same scaling and boundary rule as Convert_IV_DV_DriveStatus, writing the result into the
		/// slot's CurrentValue.
		/// </summary>
		private void Convert_Group0_IV_DV_Normal(int ParaIndex)
		{
			int CurrentValue=Group0Parameters[ParaIndex].InternalValue_CurrentValue;
			int Decimal=Group0Parameters[ParaIndex].Decimal;
			int Boundary=Group0Parameters[ParaIndex].Boundary;
			float TempFloatCurrentValue=CurrentValue/(float)Math.Pow(10,Decimal);
			if(Boundary!=0)
				if (CurrentValue >= Math.Pow(10, Boundary) ||CurrentValue <= -1*Math.Pow(10, Boundary))			
					Group0Parameters[ParaIndex].CurrentValue=
						Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,true);
				else
					Group0Parameters[ParaIndex].CurrentValue=
						Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,false);			
			else
				Group0Parameters[ParaIndex].CurrentValue=Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,false);
		}
		/// <summary>
		/// The base version returns null, which never equals "0", so the speed converter takes the
		/// rpm branch unless this is overridden.
		/// </summary>
		public virtual String Read_P110_Current()
		{
			return null;
		}
		/// <summary>
		/// When Read_P110_Current returns "0", the value is shown in Hz: the raw value is replaced
		/// by 10*raw/Sfactor in integer arithmetic and then formatted normally, so raw 500 with
		/// Sfactor 20 becomes 250 and, at one decimal, "25.0". Otherwise it is shown in rpm as
		/// raw*(60/Sfactor)/PFactor, with 60/Sfactor truncated first: raw 500, Sfactor 20, PFactor
		/// 2 gives 500*3/2 = 750.
		/// </summary>
		private void Convert_Group0_IV_DV_SpeedValue(int ParaIndex,int Sfactor)
		{
			if("0"==Read_P110_Current())
			{
				Group0Parameters[ParaIndex].ParameterUnit=ParaDoc_Drive.HZ;
				// This overwrites the stored raw value, so running the conversion twice on the
				// same data rescales it twice.
				Group0Parameters[ParaIndex].InternalValue_CurrentValue=10*Group0Parameters[ParaIndex].InternalValue_CurrentValue/Sfactor;
				this.Convert_Group0_IV_DV_Normal(ParaIndex);
			}
			else
			{
				Group0Parameters[ParaIndex].ParameterUnit=ParaDoc_Drive.RPM;
				
				// Integer arithmetic only: each division truncates and no decimal places are
				// shown.
				Group0Parameters[ParaIndex].CurrentValue=Convert.ToString(Group0Parameters[ParaIndex].InternalValue_CurrentValue*(60/Sfactor)/PFactor);					
			}
		}

		public virtual bool Judge_ChangeDrivePara(bool ParaType_Range,int GroupIndex,int ParaIndex)
		{
			return false;
		}

		public virtual bool Judge_PowerRatingCompatible(String FoundPowerRating)
		{
			return false;
		}
		
		public virtual int Get_AddressParaValue()
		{
			return -1;
		}
		#region send data interfaces
		public virtual bool Judge_TransferPara_DownloadParaSet(int GroupNO,int ParaNO)
		{
			return false;
		}

		/// <summary>
		/// Parses fixed-width hex fields of a reply string into integers. For a normal reply, the
		/// widths in hex digits depend on Cmd_Index (4: 4,4,2,2,4,2; 9: 4,4,4,2,2,2; 3: 2,2), and
		/// parsing starts at the command's Reply_ValueStartIndex. One field is read as a signed
		/// 16-bit value: index 1 for command 4 and index 3 for command 9. For an error reply, a
		/// single two-digit unsigned value at offset 4 is returned.
		/// </summary>
		public virtual int[] DecodeReply(SerialCommunication.CmdStructure[] CmdsStructures,String Reply,int Cmd_Index,int GroupNO,int ParaNO,bool ErrorInfo)
		{
			if(!ErrorInfo)
			{				
				int NumberReplyValues=CmdsStructures[Cmd_Index].Reply_ValueNumber;
				int[] NumberReplyBytes=new int[NumberReplyValues];
				bool[] judge=new bool[NumberReplyValues];
				int[] ReplyValues=new int[NumberReplyValues];
				int index=CmdsStructures[Cmd_Index].Reply_ValueStartIndex;
				for(int i=0;i<NumberReplyValues;i++)
					judge[i]=false;
				// Reply_ValueNumber must be at least the number of widths set here (6 for commands
				// 4 and 9, 2 for command 3), or these writes throw. For any other Cmd_Index all
				// widths stay 0, so every returned value is 0 and no characters are read.
				switch (Cmd_Index)
				{
					case 4:
					{					
						NumberReplyBytes[0]=4;
						NumberReplyBytes[1]=4;
						NumberReplyBytes[2]=2;
						NumberReplyBytes[3]=2;
						NumberReplyBytes[4]=4;
						NumberReplyBytes[5]=2;
						judge[1]=true;
						break;
					}
					case 9:
					{
						NumberReplyBytes[0]=4;
						NumberReplyBytes[1]=4;
						NumberReplyBytes[2]=4;
						NumberReplyBytes[3]=2;
						NumberReplyBytes[4]=2;
						NumberReplyBytes[5]=2;
						judge[3]=true;
						break;
					}
					case 3:
					{
						NumberReplyBytes[0]=2;
						NumberReplyBytes[1]=2;
						break;
					}
				}
				// Digits are shifted into place from the most significant end. Characters at or
				// above 'A' count as 10 upward, so the reply must use uppercase hex. A signed
				// field adds into a short, so "FFFE" yields -2, while the same text in an unsigned
				// field yields 65534.
				for(int i=0;i<NumberReplyValues;i++)
				{
					if(judge[i])
					{
						short result=0;		
						for(int j=0;j<NumberReplyBytes[i];j++)
						{
							result+=(short)((Reply[index+j]>='A'?(Reply[index+j]-'A'+10):(Reply[index+j]-'0'))<<(4*(NumberReplyBytes[i]-j-1)));
						}
						ReplyValues[i]=result;
						index+=NumberReplyBytes[i];
					}
					else
					{
						ushort result=0;		
						for(int j=0;j<NumberReplyBytes[i];j++)
						{
							result+=(ushort)((Reply[index+j]>='A'?(Reply[index+j]-'A'+10):(Reply[index+j]-'0'))<<(4*(NumberReplyBytes[i]-j-1)));
						}
						ReplyValues[i]=result;
						index+=NumberReplyBytes[i];
					}
				}
				return ReplyValues;
			}
			else
			{
				// Error replies carry one unsigned two-digit code starting at character 4; "1F"
				// there returns 31.
				int NumberReplyValues=1;
				int[] NumberReplyBytes=new int[NumberReplyValues];
				bool[] judge=new bool[NumberReplyValues];
				int[] ReplyValues=new int[NumberReplyValues];
				int index=4;
				for(int i=0;i<NumberReplyValues;i++)
					judge[i]=false;
				NumberReplyBytes[0]=2;
				for(int i=0;i<NumberReplyValues;i++)
				{
					if(judge[i])
					{
						short result=0;		
						for(int j=0;j<NumberReplyBytes[i];j++)
						{
							result+=(short)((Reply[index+j]>='A'?(Reply[index+j]-'A'+10):(Reply[index+j]-'0'))<<(4*(NumberReplyBytes[i]-j-1)));
						}
						ReplyValues[i]=result;
						index+=NumberReplyBytes[i];
					}
					else
					{
						ushort result=0;		
						for(int j=0;j<NumberReplyBytes[i];j++)
						{
							result+=(ushort)((Reply[index+j]>='A'?(Reply[index+j]-'A'+10):(Reply[index+j]-'0'))<<(4*(NumberReplyBytes[i]-j-1)));
						}
						ReplyValues[i]=result;
						index+=NumberReplyBytes[i];
					}
				}
				return ReplyValues;
			}
		}
		#endregion

		/// <summary>
		/// Returns the raw integer stored by WriteRangePara_IV, not the display text.
		/// </summary>
		public int ReadRangePara_Current_IV(int IndexGroup,int IndexPara)
		{
			return RangeParameters[IndexGroup][IndexPara].InternalValue_CurrentValue;
		}

		public virtual void Convert_RangePara_DV_IV(int GroupIndex,int ParaIndex)
		{
		}

		/// <summary>
		/// Applies the Convert_IV_DV_DriveStatus rule to current, max and min separately, so each
		/// value decides on its own whether to drop a decimal. With Decimal 2 and Boundary 4, max
		/// 15000 shows "150.0" while current 9999 shows "99.99". The default display string is left
		/// unchanged.
		/// </summary>
		protected void Convert_Range_IV_DV_Normal(int GroupIndex,int ParaIndex)
		{
			int CurrentValue=RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue;
			int MaxValue=RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue;
			int MinValue=RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue;
			int Decimal=RangeParameters[GroupIndex][ParaIndex].Decimal;
			int Boundary=RangeParameters[GroupIndex][ParaIndex].Boundary;
			float TempFloatCurrentValue=CurrentValue/(float)Math.Pow(10,Decimal);
			float TempFloatMaxValue=MaxValue/(float)Math.Pow(10,Decimal);
			float TempFloatMinValue=MinValue/(float)Math.Pow(10,Decimal);

			if(Boundary!=0)
			{
				if (CurrentValue >= Math.Pow(10, Boundary) ||CurrentValue <= -1*Math.Pow(10, Boundary))
					this.RangeParameters[GroupIndex][ParaIndex].CurrentValue=
						Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,true);
				else
					this.RangeParameters[GroupIndex][ParaIndex].CurrentValue=
						Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,false);

				if (MaxValue >= Math.Pow(10, Boundary) ||MaxValue <= -1*Math.Pow(10, Boundary))
					this.RangeParameters[GroupIndex][ParaIndex].MaxValue=
						Get_CorrectDecimalString(TempFloatMaxValue,Decimal,true);
				else
					this.RangeParameters[GroupIndex][ParaIndex].MaxValue=
						Get_CorrectDecimalString(TempFloatMaxValue,Decimal,false);

				if (MinValue >= Math.Pow(10, Boundary) ||MinValue <= -1*Math.Pow(10, Boundary))
					this.RangeParameters[GroupIndex][ParaIndex].MinValue=
						Get_CorrectDecimalString(TempFloatMinValue,Decimal,true);
				else
					this.RangeParameters[GroupIndex][ParaIndex].MinValue=
						Get_CorrectDecimalString(TempFloatMinValue,Decimal,false);
			}
			else
			{
				RangeParameters[GroupIndex][ParaIndex].CurrentValue=
					Get_CorrectDecimalString(TempFloatCurrentValue,Decimal,false);
				RangeParameters[GroupIndex][ParaIndex].MaxValue=
					Get_CorrectDecimalString(TempFloatMaxValue,Decimal,false);
				RangeParameters[GroupIndex][ParaIndex].MinValue=
					Get_CorrectDecimalString(TempFloatMinValue,Decimal,false);
			}
		}

		public virtual bool Judge_ChangeDrivePara_Running(int GroupNO,int ParaNO)
		{
			return false;
		}
		
		#region Reserved Parameter
		/// <summary>
		/// Looks up ParaNO in the reserved row for group number GroupNO, stored at index GroupNO-1,
		/// so group 1 uses row 0. GroupNO 0 throws IndexOutOfRangeException, and a row not yet
		/// assigned throws NullReferenceException.
		/// </summary>
		public bool Judge_ParameterReserved(int GroupNO,int ParaNO)
		{
			foreach(int item in Para_Reserved[GroupNO-1])
				if(item==ParaNO)
					return true;
			return false;
		}

		#endregion
		/// <summary>
		/// Builds a title such as "P2-05 " followed by the short description. The shown numbers
		/// come from groupNO and paraNO, while the text is fetched with the separate 0-based
		/// indexes.
		/// </summary>
		public String Display_ListPara_EditForm_ShortDescription(int groupNO,int paraNO,int groupIndex,int descriptionIndex)
		{
			return "P"+groupNO.ToString()+"-"+String.Format("{0:D2}",paraNO)+" "+this.ReadShortDescription(groupIndex,descriptionIndex);
		}

		public virtual String Display_RangePara_EditForm_ShortDescription(int groupNO,int paraNO,int groupIndex,int descriptionIndex)
		{
			return null;
		}

		public virtual void ModifyParaSet(int GroupIndex,int ParaIndex,bool RangeParaType)
		{}

		/// <summary>
		/// Converts the four display strings of a range parameter from Hz to rpm as
		/// value/Pfactor*60, truncated to a whole number. 50.0 with Pfactor 2 gives "1500", and
		/// 25.51 gives 765.3, stored as "765". The strings are parsed with
		/// MainForm.us.NumberFormat, so they must be written in that format.
		/// </summary>
		protected void Convert_Hz_rpm(int GroupIndex,int ParaIndex,int Pfactor)
		{
			this.WriteRangePara_Current_DV(GroupIndex,ParaIndex,Convert.ToString((int)(Single.Parse(this.ReadRangePara_Current_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)/Pfactor*60)));
			this.WriteRangePara_Max_DV(GroupIndex,ParaIndex,Convert.ToString((int)(Single.Parse(this.ReadRangePara_Max_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)/Pfactor*60)));
			this.WriteRangePara_Min_DV(GroupIndex,ParaIndex,Convert.ToString((int)(Single.Parse(this.ReadRangePara_Min_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)/Pfactor*60)));
			this.WriteRangePara_Default_DV(GroupIndex,ParaIndex,Convert.ToString((int)(Single.Parse(this.ReadRangePara_Default_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)/Pfactor*60)));
		}

		/// <summary>
		/// Inverse of Convert_Hz_rpm as value*Pfactor/60, keeping the fraction. "765" with Pfactor
		/// 2 gives 25.5, so a 25.51 Hz value does not come back exactly after a round trip.
		/// </summary>
		protected void Convert_rpm_Hz(int GroupIndex,int ParaIndex,int Pfactor)
		{
			this.WriteRangePara_Current_DV(GroupIndex,ParaIndex,Convert.ToString((Single.Parse(this.ReadRangePara_Current_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)*Pfactor/60),MainForm.us));
			this.WriteRangePara_Max_DV(GroupIndex,ParaIndex,Convert.ToString((Single.Parse(this.ReadRangePara_Max_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)*Pfactor/60),MainForm.us));
			this.WriteRangePara_Min_DV(GroupIndex,ParaIndex,Convert.ToString((Single.Parse(this.ReadRangePara_Min_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)*Pfactor/60),MainForm.us));
			this.WriteRangePara_Default_DV(GroupIndex,ParaIndex,Convert.ToString((Single.Parse(this.ReadRangePara_Default_DV(GroupIndex,ParaIndex),MainForm.us.NumberFormat)*Pfactor/60),MainForm.us));
		}

		/// <summary>
		/// The base version returns false for any input.
		/// </summary>
		public virtual bool Check_InputValueRange(String currentValue,String maxValue,String minValue,int groupNO,int paraNO)
		{
			return false;
		}

		/// <summary>
		/// Writes the whole document to DocumentDirectory\DocumentName, replacing any existing file
		/// (FileMode.Create), then marks the document as saved and file-backed. If writing throws,
		/// both flags keep their earlier values. Disposing the StreamWriter also closes the
		/// FileStream.
		/// </summary>
		public void SaveDocument()
		{
			FileStream file=new FileStream(DocumentDirectory+"\\"+DocumentName,FileMode.Create);
			using (StreamWriter parameterFile=new StreamWriter(file))
			{				
				parameterFile.Write(Write_ParaSet_File());
				parameterFile.Close();
			}
			DocumentModified=false;
			DocumentIsFile=true;
		}

		/// <summary>
		/// Builds the file text as one string. First comes a drive-type tag chosen by
		/// MainForm.Configurations.DriveType (empty for values outside 0 to 4). Then follow the
		/// description, a constant "1", the power unit, the language, write-protect as "1" or "0",
		/// PFactor, the five strings of each range parameter and the two indexes of each list
		/// parameter, each followed by '#'. When Group5_6_Valid is set, '$' and each extra value
		/// followed by '*' come last, group 5 before group 6.
		/// </summary>
		private String Write_ParaSet_File()
		{			
			String fileInfo=null;
			switch(MainForm.Configurations.DriveType)
			{
				case 0:
					fileInfo="OWP 3GV2.2.0";
					break;
				case 1:
					fileInfo="OWP 3GV-M2.2.0";
	                break;
				case 2:
					fileInfo="OWP VTC2.2.1";
					break;
				case 3:
					fileInfo="OWP 3GV-W2.2.0";
	                break;
				case 4:
					fileInfo="OWP GP2.2.0";
	                break;
				default:
					fileInfo="";
					break;
			}
			String inputString=fileInfo+'#';		
			inputString+=DocumentUserDescription+'#';
			// This slot is written as the constant "1" regardless of document state.
			inputString+="1"+'#';
			inputString+=PowerUnit+'#';
			inputString+=Language+'#';
			if(DocumentWriteProtect)
				inputString+="1"+'#';
			else
				inputString+="0"+'#';
			inputString+=PFactor.ToString()+'#';
			for(int i=0;i<RangeParameters.Length;i++)
				for(int j=0;j<RangeParameters[i].Length;j++)
				{
					inputString+=RangeParameters[i][j].DefaultValue+'#';
					inputString+=RangeParameters[i][j].MaxValue+'#';
					inputString+=RangeParameters[i][j].MinValue+'#';
					inputString+=RangeParameters[i][j].CurrentValue+'#';
					inputString+=RangeParameters[i][j].ParameterUnit+'#';
				}
			for(int i=0;i<ListParameters.Length;i++)
				for(int j=0;j<ListParameters[i].Length;j++)
				{
					inputString+=ListParameters[i][j].DefaultIndex.ToString()+'#';
					inputString+=ListParameters[i][j].CurrentIndex.ToString()+'#';
				}
			if(Group5_6_Valid)
			{
				inputString+='$';
				foreach(int[] paraSet in Group5_6_Parameters_IV)
					foreach(int Value in paraSet)
						inputString+=Value.ToString()+'*';							
			}
			return inputString;
		}

		/// <summary>
		/// The base version does nothing; Load_LanguageDescription_Default and
		/// Load_LanguageDescription_Other are the protected helpers an override can call.
		/// </summary>
		public virtual void Load_LanguageDescription()
		{
		}

		/// <summary>
		/// Copies the built-in texts into the current arrays entry by entry. The inner current
		/// arrays must already exist, and the default arrays must be at least as long, since the
		/// loop length comes from ShortDescription_Current[i].
		/// </summary>
		protected void Load_LanguageDescription_Default()
		{
			for(int i=0;i<NUMBER_GROUPS;i++)
				for(int j=0;j<ShortDescription_Current[i].Length;j++)
				{
					ShortDescription_Current[i][j]=ShortDescription_Default[i][j];
					LongDescription_Current[i][j]=LongDescription_Default[i][j];
				}
			for(int i=0;i<ParaNO_Group0;i++)
			{
				Group0ShortDescription_Current[i]=Group0ShortDescription_Default[i];
				Group0LongDescription_Current[i]=Group0LongDescription_Default[i];
			}
		}
	  
		/// <summary>
		/// Reads "Para_text_" + Language + ".txt" from MainForm.SoftwareWorkDirectory as UTF-7
		/// text; for example, Language "German" reads "Para_text_German.txt". A missing file throws
		/// from the StreamReader constructor, and rejected text throws CommonException carrying the
		/// parser's message.
		/// </summary>
		protected void Load_LanguageDescription_Other(int driveType)
		{
			String fileName="Para_text_"+Language+".txt";
			StreamReader readFile=new StreamReader(MainForm.SoftwareWorkDirectory+"\\"+fileName,System.Text.Encoding.UTF7);
			String errMess=null;
			String descriptionText=readFile.ReadToEnd();
			readFile.Close();
			if(!Read_LanguageDescriptionFile(descriptionText,driveType,ref errMess))
				throw new CommonException(errMess);
		}

		/// <summary>
		/// Accepts text only when it starts with "ParameterDescription2.0", as
		/// DescriptionText_Default does, then passes it with the drive type to ImportLangText. On
		/// success, the per-group and group 0 current arrays are replaced by the arrays it returns.
		/// The two failure messages separate a bad header from a rejected body.
		/// </summary>
		private bool Read_LanguageDescriptionFile(String LanguageDescription,int driveType,ref String errMess)
		{
			if(LanguageDescription.StartsWith("ParameterDescription2.0"))
			{
				ImportLangText iLT=new ImportLangText(LanguageDescription,driveType);
				if(iLT.importSuccess)
				{
					for(int i=0;i<NUMBER_GROUPS;i++)
					{
						ShortDescription_Current[i]=iLT.Get_ShortDescription(i);
						LongDescription_Current[i]=iLT.Get_LongDescription(i);
					}
					for(int i=0;i<ParaNO_Group0;i++)
					{
						Group0ShortDescription_Current[i]=iLT.Get_Group0ShortDescription(i);
						Group0LongDescription_Current[i]=iLT.Get_Group0LongDescription(i);
					}
					return true;
				}
				errMess="Language file format incorrect.";
				return false;				
			}
			errMess="Language file head information incorrect.";
			return false;
		}

		/// <summary>
		/// Row 0 holds group 5 and row 1 group 6; indexes are checked only by the arrays
		/// themselves.
		/// </summary>
		public int ReadExtraPara_IV(int GroupIndex,int ParaIndex)
		{
			return Group5_6_Parameters_IV[GroupIndex][ParaIndex];
		}

		#region Help methods
		/// <summary>
		/// Formats Value with TempDecimal places, from 0 to 3, using en-US number formatting, so
		/// the decimal separator is '.' and the last place is rounded. Any other count, such as
		/// Decimal 0 with RemoveOneDecimal giving -1, returns an empty string. A new CultureInfo is
		/// created on every call.
		/// </summary>
		public static String Get_CorrectDecimalString(float Value,int Decimal,bool RemoveOneDecimal)
		{
			String strTempValue="";
			int TempDecimal;
			if(RemoveOneDecimal)
				TempDecimal=Decimal-1;
			else
				TempDecimal=Decimal;

			CultureInfo A = new CultureInfo("en-US");
			switch(TempDecimal)
			{
				case 0:
					strTempValue=String.Format(A.NumberFormat,"{0:F0}",Value);
					break;
				case 1:
					strTempValue=String.Format(A.NumberFormat,"{0:F1}",Value);
					break;
				case 2:
					strTempValue=String.Format(A.NumberFormat,"{0:F2}",Value);
					break;
				case 3:
					strTempValue=String.Format(A.NumberFormat,"{0:F3}",Value);
					break;
			} 
			return strTempValue;
		}
		#endregion
		
		/// <summary>
		/// The body is empty; SaveDocument and Load_LanguageDescription_Other close their own
		/// streams.
		/// </summary>
		public void Dispose()
		{}

	}
}
