/*
 * Models the parameter set of one drive family as four groups of range parameters (display text
 * with limits, unit and an internal integer) and list parameters (an index into text entries), all
 * held in the inherited RangeParameters and ListParameters arrays. Initialize_NecessaryVariables
 * allocates those arrays, so it must run before Initialize_ParaSet fills them. Values read from a
 * drive pass through WriteParaSet_ConvertInternalValue, which takes unit, size and voltage from
 * P240 and converts P109 and P110 first, because Get_S_P_Factor scales every speed value from
 * them. User edits go through ModifyParaSet, which pushes new limits onto dependent parameters.
 * Convert_RangePara_DV_IV and ModifySpecial_WritePara turn display text back into drive integers.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SolriTo
{
    /// <summary>
    /// Summary description for ParaDoc_VTCDrive is a class for VTC drive parameters process.
    /// </summary>
    public class ParaDoc_VTCDrive : ParaDoc_Drive, IDisposable
    {

        // Define parameter enumerations
        private enum RI_G1 { P101, P102, P103, P104, P107, P108, P109, P110, P111, P114 };
        /// <summary>
        /// RI_ enums give a range parameter's position inside its group's RangeParameters row, and
        /// LI_ enums give a list parameter's position inside ListParameters. Their member counts
        /// (10, 24, 6, 2 and 8, 18, 4, 8) must equal NUMBER_RANGEPARAS and NUMBER_LISTPARAS. In
        /// RI_G2 the low parts P214L and P212L sit last, at positions 22 and 23, rather than beside
        /// their high parts. Get_ParaIndex therefore maps display rows 13 and 16 to those
        /// positions.
        /// </summary>
        private enum RI_G2 { P201, P202, P203, P204, P205, P206, P207, P208, P209, P210, P212H, P214H, P216, P220, P221, P225, P227, P229, P231, P232, P234, P237, P214L, P212L };
        /// <summary>
        /// Group 3 range positions: P301, P302 and P306 hold tenths, P303 holds hundredths, and
        /// P307 and P308 bound each other in ModifyParaSet.
        /// </summary>
        private enum RI_G3 { P301, P302, P303, P306, P307, P308 };
        /// <summary>
        /// Group 4 has only two range parameters, P409 at position 0 and P410 at position 1. All
        /// other group 4 entries are list parameters.
        /// </summary>
        private enum RI_G4 { P409, P410 };
        /// <summary>
        /// P1130 holds the packed trip-log word read from the drive. P1131 to P1134 each show one
        /// 4-bit digit of that word, and WriteParaSet_ConvertInternalValue extracts those digits.
        /// </summary>
        private enum LI_G1 { P105, P106, P112, P1130, P1131, P1132, P1133, P1134 };
        /// <summary>
        /// P240 sits at position 17. Judge_ChangeDrivePara refuses exactly that list position in
        /// group index 1. ModifyParaSet reacts to P240 by resetting the voltage, current and
        /// frequency parameters.
        /// </summary>
        private enum LI_G2 { P211, P213, P215, P217, P218, P219, P222, P223, P224, P226, P228, P230, P233, P235, P236, P238, P239, P240 };
        private enum LI_G3 { P304, P305, P309, P310 };
        private enum LI_G4 { P401, P402, P403, P404, P405, P406, P407, P408 };
        private enum PI_G7 { P701, P702, P703, P704, P705, P706, P707, P708, P709, P710, P711, P712, P713 };

        //String list of power rating with unit kW
        private string[] PowerRatingList_kW = {
                 "Size2 1.5kW 230V 3 phase output", "Size2 2.2kW 230V 3 phase output" , "Size2 1.5kW 400V 3 phase output" ,"Size2 2.2kW 400V 3 phase output",
                 "Size2 4.0kW 400V 3 phase output", "Size3 3.0kW 230V 3 phase output" , "Size3 4.0kW 230V 3 phase output", "Size3 5.5kW 230V 3 phase output",
                 "Size3 5.5kW 400V 3 phase output", "Size3 7.5kW 400V 3 phase output" , "Size3 11.0kW 400V 3 phase output","Size3 15.0kW 400V 3 phase output",
                 "Size4 7.5kW 230V 3 phase output", "Size4 11.0kW 230V 3 phase output" , "Size4 15.0kW 230V 3 phase output","Size4 18.5kW 230V 3 phase output",
                 "Size4 22.0kW 230V 3 phase output", "Size4 18.5kW 400V 3 phase output" , "Size4 22.0kW 400V 3 phase output","Size4 30.0kW 400V 3 phase output",
                 "Size4 37.0kW 400V 3 phase output", "Size4 45.0kW 400V 3 phase output" ,"Size5 30.0kW 230V 3 phase output","Size5 37.0kW 230V 3 phase output",
                 "Size5 45.0kW 230V 3 phase output", "Size5 55.0kW 400V 3 phase output" , "Size5 75.0kW 400V 3 phase output","Size5 90.0kW 400V 3 phase output",
                 "Size6 110.0kW 400V 3 phase output", "Size6 132.0kW 400V 3 phase output", "Size6 160.0kW 400V 3 phase output", "Size6 200.0kW 400V 3 phase output" 
                  };
        //String list of power rating with unit HP
        private string[] PowerRatingList_HP = {
                 "Size2 2.0HP 230V 3 phase output", "Size2 3.0HP 230V 3 phase output" , "Size2 2.0HP 460V 3 phase output" ,"Size2 3.0HP 460V 3 phase output",
                 "Size2 5.0HP 460V 3 phase output", "Size3 4.0HP 230V 3 phase output" , "Size3 5.0HP 230V 3 phase output", "Size3 7.5HP 230V 3 phase output",
                 "Size3 7.5HP 460V 3 phase output", "Size3 10.0HP 460V 3 phase output" , "Size3 15.0HP 460V 3 phase output","Size3 20.0HP 460V 3 phase output",
                 "Size4 10.0HP 230V 3 phase output", "Size4 15.0HP 230V 3 phase output" , "Size4 20.0HP 230V 3 phase output","Size4 25.0HP 230V 3 phase output",
                 "Size4 30.0HP 230V 3 phase output", "Size4 25.0HP 460V 3 phase output" , "Size4 30.0HP 460V 3 phase output","Size4 40.0HP 460V 3 phase output",
                 "Size4 50.0HP 460V 3 phase output", "Size4 60.0HP 460V 3 phase output" ,"Size5 40.0HP 230V 3 phase output","Size5 50.0HP 230V 3 phase output",
                 "Size5 60.0HP 230V 3 phase output", "Size5 75.0HP 460V 3 phase output" , "Size5 100.0HP 460V 3 phase output","Size5 120.0HP 460V 3 phase output",
                 "Size6 150.0HP 460V 3 phase output", "Size6 175.0HP 460V 3 phase output", "Size6 210.0HP 460V 3 phase output", "Size6 250.0HP 460V 3 phase output" 
                  };

        /// <summary>
        /// Row i pairs with entry i of PowerRatingList_kW and PowerRatingList_HP; all three hold 32
        /// entries, so one P240 index selects from each. Column 0 becomes P108's maximum, current
        /// and default value, and column 1 becomes P108's minimum. For example, index 0 gives P108
        /// a maximum of "7.0" and a minimum of "1.4". WriteParaSet_ConvertInternalValue also uses
        /// column 0 as P108's default once the drive's rating text is matched.
        /// </summary>
        private string[][] RatingData = {
                  new string[]{"7.0","1.4"},   new string[]{"10.5","2.1"}, new string[]{"4.1","0.8"}, new string[]{"5.8","1.1"},
                  new string[]{"9.5","1.9"},   new string[]{"14.0","2.8"}, new string[]{"18.0","3.6"}, new string[]{"25.0","5.0"},

                  new string[]{"14.0","2.8"}, new string[]{"18.0","3.6"}, new string[]{"25.0","5.0"}, new string[]{"30.0","6.0"},
                  new string[]{"39.0","7.8"}, new string[]{"46.0","9.2"}, new string[]{"61.0","12.2"},new string[]{"72.0","14.4"},
                  new string[]{"90.0","18.0"}, new string[]{"39.0","7.8"}, new string[]{"46.0","9.2"}, new string[]{"61.0","12.2"},

                  new string[]{"72.0","14.4"}, new string[]{"90.0","18.0"}, new string[]{"110.0","22.0"}, new string[]{"150.0","30.0"}, 
                  new string[]{"180.0","36.0"}, new string[]{"110.0","22.0"}, new string[]{"150.0","30.0"}, new string[]{"180.0","36.0"}, 

                  new string[]{"202.0","40.4"}, new string[]{"240.0","48.0"}, new string[]{"300.0","60.0"}, new string[]{"330.0","66.0"}
                 };       
        /// <summary>
        /// Initialize necessary variables.
        /// </summary>
        public ParaDoc_VTCDrive()
        {
            // Call most simple constructor
            Initialize_NecessaryVariables();
        }

        /// <summary>
        /// Initialize necessary variables and parameter set.
        /// </summary>
        public ParaDoc_VTCDrive(string language, string powerUnit)
            : base(language, powerUnit)
        {
            // Initial necessary variables
            Initialize_NecessaryVariables();
            // Initialize parameter data
            Initialize_ParaSet();
            // Load description
            Load_LanguageDescription();
            // Initialize Group 0
            Initialize_Group0();
        }

        /// <summary>
        /// Judge if can the parameter with GroupIndex and ParaIndex be changed.
        /// </summary>
        /// <param name=" ParaType_Range ">parameter type is range or list</param>
        /// <param name=" GroupIndex ">Group index of this parameter</param>
        /// <param name=" ParaIndex ">Index of this parameter</param>
        /// <returns>true - parameter can be changed</returns>
        public override Boolean Judge_ChangeDrivePara(Boolean ParaType_Range, int GroupIndex, int ParaIndex)
        {
            // If this parameter is P240
            if (!ParaType_Range && (GroupIndex == 1) && (ParaIndex == 17))
            {
                // Can not be changed
                return false;
            }
            // All parameters except P240 can be changed, return true
            return true;
        }

        /// <summary>
        /// Judge if the parameter with GroupNO and ParaNO is P227.
        /// </summary>
        /// <param name="GroupNO">Group number of this parameter</param>
        /// <param name="ParaNO">Number of this parameter</param>
        /// <returns>true - the parameter is P227</returns>
        public override Boolean Judge_AddressParameter(int GroupNO, int ParaNO)
        {
            // If the parameter is P227
            if ((GroupNO == 2) && (ParaNO == 27))
            {
                // Return true
                return true;
            }
            // Any other pair returns false. GroupNO is one-based here, so P227 counts only as
            // group 2, number 27, not as group index 1.
            return false;
        }

        /// <summary>
        /// Convert the displaying value to the driver value
        /// </summary>
        /// <param name="GroupIndex">Group index of the parameter</param>
        /// <param name="ParaIndex">Index of the parameter</param>
        public override void Convert_RangePara_DV_IV(int GroupIndex, int ParaIndex)
        {
            // Get scale factor
            int scaleFactor = 0;
            // Get_S_P_Factor sets scaleFactor from P109 (60, 30 or 15). As a side effect it
            // recomputes the inherited PFactor from P110, and the rpm formulas below rely on that.
            // P109 and P110 must therefore already hold valid integer text when this method is
            // called.
            Get_S_P_Factor(ref scaleFactor);
            
            // GroupIndex is zero-based here: 0 is group 1 and 3 is group 4. Any other index leaves
            // the parameter's internal value untouched.
            switch (GroupIndex)
            {
                    // Group 1
                case 0:
                    // ParaIndex is the RI_G1 array position, not the parameter number. For
                    // example, P114 is position 9 and goes to the default branch.
                    switch (ParaIndex)
                    {
                        // Parameter P101, parameter P102 and parameter P111
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:                       
                        // P110 decides the display unit. When P110 is 0 the text is Hz and
                        // internal = Hz × scaleFactor, so 50.0 Hz with P109 = 50 (scale 60) gives
                        // 3000. Otherwise the text is rpm and internal = rpm × scaleFactor ×
                        // PFactor / 60, so 1500 rpm with scale 60 and PFactor 2 also gives 3000.
                        // The int cast truncates toward zero. Text is parsed with
                        // MainForm.us.NumberFormat, so '.' must be the decimal separator.
                        case (int)RI_G1.P111:                            
                            // Change displaying value from speed unit to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Convert.ToInt32(RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].CurrentValue) == 0 ?
                                                                                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * scaleFactor :
                                                                                                (double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * scaleFactor * PFactor) / 60.0);
                            break;
                            // Parameter P103, parameter P104 and parameter P108
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:                        
                        // These three keep one decimal: internal = display × 10, so "30" s becomes
                        // 300 and "4.3" becomes 43. Any further digits are truncated by the cast.
                        case (int)RI_G1.P108:
                            // Change displaying value to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                            // Other parameters
                        default:
                            // drive value is equal to displaying value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            // The default path uses Convert.ToInt32 on the text, so these
                            // parameters must hold whole-number text. Text such as "1.5" would
                            // throw a FormatException.
                            break;
                    }
                    break;
                    // Group 2
                case 1:
                    // Group 2 dispatch uses RI_G2 positions. The low rows at positions 22 and 23
                    // are handled only through their high parts.
                    switch (ParaIndex)
                    {
                        // Parameter P214L and P212L are converted together with their high parts
                        case (int)RI_G2.P214L:
                        case (int)RI_G2.P212L:
                            // The low rows get no internal value of their own. Their display value
                            // is folded into the high part's internal value below, so the low
                            // row's InternalValue_CurrentValue keeps whatever it held before.
                            break;
                        // Parameter P202 to parameter P210
                        case (int)RI_G2.P202:
                        case (int)RI_G2.P203:
                        case (int)RI_G2.P204:
                        case (int)RI_G2.P205:
                        case (int)RI_G2.P206:
                        case (int)RI_G2.P207:
                        case (int)RI_G2.P208:
                        case (int)RI_G2.P209:
                        // The nine speed presets P202 to P210 use the same Hz/rpm formula as P101.
                        // For example, 25.0 Hz at scale 60 gives 1500.
                        case (int)RI_G2.P210:
                            // Change displaying value from speed unit to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Convert.ToInt32(RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].CurrentValue) == 0 ?
                                                                                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * scaleFactor :
                                                                                                (double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * scaleFactor * PFactor) / 60.0);
                            break;
                        // Parameter P216, parameter P225, parameter P229, parameter P231, parameter P232 and parameter P234 
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P225:                
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231:
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                            // Change displaying value to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            // The percentage and time parameters above keep tenths. P221 below
                            // keeps thousandths, so "0.500" becomes 500 and its 30.000 maximum
                            // becomes 30000.
                            break;
                        // Parameter P221
                        case (int)RI_G2.P221:
                            // Change displaying value to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000);
                            // For P214H below, the low row's value L goes into the upper byte and
                            // the high row's value H into the lower byte. (L / 16) × 4096 + (L %
                            // 16) × 256 equals L × 256, so L = 100 and H = 40 give 25600 + 40 =
                            // 25640. Both rows must hold integer text, and an H above 255 would
                            // spill into L's byte.
                            break;
                        // Parameter P214 has a high part and a low part
                        case (int)RI_G2.P214H:
                            // Translate date from display to internal value 
                            RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16 * 4096
                                                                                + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16) * 256
                                                                                + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue);
                            // P212H below packs its pair the same way as P214H. The result is
                            // written into the high row only, keyed by the P212H position rather
                            // than ParaIndex.
                            break;
                        // Parameter P212 has a high part and a low part
                        case (int)RI_G2.P212H:
                            // Translate date from display to internal value 
                            RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16 * 4096
                                                                                + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16) * 256
                                                                                + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue);
                            break;
                        // Other parameters
                        default:
                            // drive value is equal to displaying value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
                    // Group 3
                case 2:
                    // Group 3: P301, P302 and P306 store tenths, so "2.0" becomes 20. P303 stores
                    // hundredths, so "0.25" becomes 25 and its 1.00 maximum becomes 100.
                    switch (ParaIndex)
                    {
                        // Parameter 301, 302 and 306
                        case (int)RI_G3.P301:
                        case (int)RI_G3.P302:                        
                        case (int)RI_G3.P306:
                            // Change displaying value to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        // Parameter 303
                        case (int)RI_G3.P303:
                            // Change displaying value to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 100);
                            break;
                            // Other parameters
                        default:
                            // drive value is equal to displaying value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
                    // Group 4
                case 3:
                    // P409 is always stored as tenths of its display value, whatever P110 says,
                    // unlike the group 1 and group 2 speed parameters. For example, "50.0" becomes
                    // 500.
                    switch (ParaIndex)
                    {
                        // Parameter P409
                        case (int)RI_G4.P409:
                            // Change displaying value to driver value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        // Other parameters
                        default:
                            // drive value is equal to displaying value
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Some special parameters need to modify.
        /// </summary>
        /// <param name="GroupNO">Group number of parameter</param>
        /// <param name="ParaNO">Number of parameter</param>
        /// <param name="InternalValue">Internal value of parameter</param>
        public override void ModifySpecial_WritePara(int GroupNO, ref int ParaNO, ref short InternalValue)
        {
            // GroupNO is the one-based group number here (2 = group 2), while the RangeParameters
            // row for the same group is index 1. A write request for either row of a pair is
            // redirected to the high part's number. The value sent is rebuilt from both rows'
            // current display text with the L × 256 + H packing. Casting to short keeps the low 16
            // bits, so an L of 128 or more yields a negative short carrying the same bits.
            if (GroupNO == 2)
            {
                // If this parameter is P212H or P212L.
                if (((int)ParameterRange_G2.P212H == ParaNO) || ((int)ParameterRange_G2.P121 == ParaNO))
                {
                    // Set parameter number to P212.
                    ParaNO = (int)ParameterRange_G2.P212H;
                    // Set internal value for P212.
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16 * 4096
                                                   + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16) * 256
                                                   + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue));
                }
                // If this parameter is P214H or P214L.
                else if (((int)ParameterRange_G2.P214H == ParaNO) || ((int)ParameterRange_G2.P141 == ParaNO))
                {
                    // Set parameter number to P214.
                    ParaNO = (int)ParameterRange_G2.P214H;
                    // Set internal value for P214.
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16 * 4096
                                      + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16) * 256  
                                      + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue));
                }
            }
        }

        /// <summary>
        /// Judge if the parameter with GroupNO and ParaNO can be changed when drive is running.
        /// </summary>
        /// <param name="GroupNO">Group number of this parameter</param>
        /// <param name="ParaNO">Number of this parameter</param>
        /// <returns>false - can not be changed</returns>
        public override Boolean Judge_ChangeDrivePara_Running(int GroupNO, int ParaNO)
        {
            // GroupNO is one-based. False is returned only for P107, P108, P109 and P112 in group
            // 1, P304 in group 3 and P401 in group 4. Group 2 has no case, so every group 2
            // parameter reports true. The cases compare plain numbers, which is why range and list
            // enum members can share one switch.
            switch (GroupNO)
            {
                    // Group 1
                case 1:
                    switch (ParaNO)
                    {
                        // P107, P108, P109 or P112
                        case (int)ParameterRange_G1.P107:
                        case (int)ParameterRange_G1.P108:
                        case (int)ParameterRange_G1.P109:
                        case (int)ParameterList_G1.P112:                        
                            return false;
                    }
                    break;
                    // Group 3
                case 3:
                    switch (ParaNO)
                    {
                        // P304
                        case (int)ParameterList_G3.P304:                        
                            return false;
                    }
                    break;
                    // Group 4
                case 4:
                    switch (ParaNO)
                    {
                        // P401
                        case (int)ParameterList_G4.P401:                        
                            return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Convert the range parameter between driver value and display valuer 
        /// in which 'rpm' is used as the unit of display value.
        /// </summary>
        /// <param name="GroupIndex">Group index of the parameter</param>
        /// <param name="ParaIndex">Index of the parameter</param>
        /// <param name="Sfactor">Scale factor</param>
        private void Convert_Range_IV_DV_SpeedValue(int GroupIndex, int ParaIndex, int Sfactor)
        {
            // Reset the default value of display of speed parameters
            switch (RangeParameters[GroupIndex][ParaIndex].GroupNO)
            {
                    // Group 1
                case (int)ParametersGroupe.G1 + 1:
                    // Before converting, the default display text is reset to its Hz form: 50.0 or
                    // 60.0 by PowerUnit for P101 and P111, and 0.0 for P102. The rpm branch below
                    // rewrites DefaultValue from this Hz text, so it must be restored on each call
                    // or a second conversion would start from an rpm value.
                    switch (RangeParameters[GroupIndex][ParaIndex].ParaNO)
                    {
                        // P101
                        case (int)ParameterRange_G1.P101:
                        // P111
                        case (int)ParameterRange_G1.P111:
                            // Load 50/60 as default value
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = PowerUnit == "kW" ? "50.0" : "60.0";
                            break;
                        // P102
                        case (int)ParameterRange_G1.P102:
                            // Load 0.0 as default value
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                    }
                    break;
                    // Group 2
                case (int)ParametersGroupe.G2 + 1:
                    // The group 2 speed presets always default to 0.0 Hz, whatever the power unit,
                    // before the unit conversion below.
                    switch (RangeParameters[GroupIndex][ParaIndex].ParaNO)
                    {
                        // P202
                        case (int)ParameterRange_G2.P202:                        
                        // P203
                        case (int)ParameterRange_G2.P203:                        
                        // P204
                        case (int)ParameterRange_G2.P204:
                        // P205
                        case (int)ParameterRange_G2.P205: 
                        // P206
                        case (int)ParameterRange_G2.P206:
                        // P207
                        case (int)ParameterRange_G2.P207:
                        // P208
                        case (int)ParameterRange_G2.P208:
                        // P209
                        case (int)ParameterRange_G2.P209:
                        // P210
                        case (int)ParameterRange_G2.P210:                        
                            // Load 0.0 as default value
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                    }
                    // The unit follows P110's display text, compared as a string. Exactly "0"
                    // selects Hz: internal current, max and min are rescaled by 10 / Sfactor (3000
                    // × 10 / 60 = 500) and then passed to Convert_Range_IV_DV_Normal. Any other
                    // text, including "0.0", selects rpm.
                    break;
            }
            // If P110 is 0, 'Hz' is used as the unit, otherwise 'rpm'
            if ("0" == RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].CurrentValue)             
            {
                // Set parameter unit to "Hz"
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = ParaDoc_Drive.HZ;
                // Change internal value to Hz scale
                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue * 10) / Sfactor;
                // Change internal value to Hz scale
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue = (RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue * 10) / Sfactor;
                // Change internal value to Hz scale
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue = (RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue * 10) / Sfactor;
                // Convert the range parameter between driver value and display valuer
                Convert_Range_IV_DV_Normal(GroupIndex, ParaIndex);
            }
            else
            {
                // set the displaying unit to "rpm"
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = ParaDoc_Drive.RPM;
                // change the frequency to "rpm"
                int iSpeed = (RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue / PFactor) * (60 / Sfactor);
                // rpm = (internal / PFactor) × (60 / Sfactor) in integer arithmetic. With Sfactor
                // 60 the second factor is 1, so internal 3000 with PFactor 2 gives 1500; with
                // Sfactor 15 the factor is 4. Dividing by PFactor first truncates, so 3001 also
                // gives 1500. Results above 60000 are capped, but negative results such as P111's
                // minimum are left as they are.
                if (iSpeed > 60000)
                {
                    iSpeed = 60000;
                }
                // The rpm current value is stored as whole-number text with no decimal part.
                // Convert_Edit_String keeps it that way for rpm units.
                RangeParameters[GroupIndex][ParaIndex].CurrentValue = Convert.ToString(iSpeed);
                // change the max frequency to "rpm"
                iSpeed = (RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue / PFactor) * (60 / Sfactor);
                if (iSpeed > 60000)
                {
                    iSpeed = 60000;
                }
                // The maximum uses the same formula and cap as the current value. For example, an
                // internal maximum of 7200 with PFactor 2 and Sfactor 60 becomes 3600.
                RangeParameters[GroupIndex][ParaIndex].MaxValue = Convert.ToString(iSpeed);
                // change the min frequency to "rpm"
                iSpeed = (RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue / PFactor) * (60 / Sfactor);
                if (iSpeed > 60000)
                {
                    iSpeed = 60000;
                }
                // The default is then converted straight from its Hz text as Hz × 60 / PFactor,
                // truncated. For example, 50.0 with PFactor 2 gives 1500. Sfactor is not part of
                // this formula and the result is not capped.
                RangeParameters[GroupIndex][ParaIndex].MinValue = Convert.ToString(iSpeed);                
                // change the default frequency from "Hz" to "rpm"
                RangeParameters[GroupIndex][ParaIndex].DefaultValue = Convert.ToString((int)((float.Parse(RangeParameters[GroupIndex][ParaIndex].DefaultValue, MainForm.us.NumberFormat) * 60) / PFactor));
            }
        }

        /// <summary>
        /// Convert internal values of parameters to driver values to write to drive.
        /// </summary>
        public override void WriteParaSet_ConvertInternalValue()
        {
            // Get_PowerRating fills this object from P240's raw fields. Its PowerUnit, Voltage,
            // Size and PowerValue are reused below to pick P109's default, match the rating text
            // and set the P107 and P108 defaults. Order matters: PowerUnit must be updated before
            // P109's default is chosen. P109 and P110 must be converted to display text before
            // Get_S_P_Factor reads them, and only then can the speed rows be converted.
            PowerRating powerRating = new PowerRating();

            // Get the power rating text
            SerialCommunication.Get_PowerRating(ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].Decimal, ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].Boundary, ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].InternalValue_CurrentValue, ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].DisplaySymbol, ref powerRating);

            // Get power unit from power rating text
            PowerUnit = powerRating.PowerUnit;
            // Set voltage of parameter set file
            ParaSetVoltage = powerRating.Voltage;
            // Set drive size of parameter set file
            ParaSetSize = powerRating.Size;            

            // Set default value for parameter P109 - rated frequency
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].DefaultValue = PowerUnit == "kW" ? "50" : "60";
            // Convert from drive value to displaying value directly
            Convert_Range_IV_DV_Normal((int)ParametersGroupe.G1, (int)RI_G1.P109);

            // Convert from drive value to displaying value directly
            Convert_Range_IV_DV_Normal((int)ParametersGroupe.G1, (int)RI_G1.P110);

            // Scale factor
            int Sfactor = 0;
            // Get scale factor
            Get_S_P_Factor(ref Sfactor);
            
            // For each group
            for (int inGroup = 0; inGroup < RangeParameters.Length; inGroup++)
            {
                // For each row
                for (int iniRow = 0; iniRow < RangeParameters[inGroup].Length; iniRow++)
                {
                    // Rows are dispatched by GroupNO, the one-based number stored on each row, and
                    // by ParaNO, the parameter number, rather than by the loop indexes. Group 1
                    // rows therefore match ParametersGroupe.G1 + 1.
                    switch (RangeParameters[inGroup][iniRow].GroupNO)
                    {
                        // Group 1
                        case (int)ParametersGroupe.G1 + 1:
                            // In group 1 only P101, P102 and P111 are speed values. P109 and P110
                            // also pass through the default branch here, after their earlier
                            // conversion.
                            switch (RangeParameters[inGroup][iniRow].ParaNO)
                            {
                                // Parameters need to be handled specially                            
                                case (int)ParameterRange_G1.P101:                                
                                case (int)ParameterRange_G1.P102:
                                case (int)ParameterRange_G1.P111:
                                    Convert_Range_IV_DV_SpeedValue(inGroup, iniRow, Sfactor);
                                    break;
                                default:
                                    Convert_Range_IV_DV_Normal(inGroup, iniRow);
                                    break;
                            }
                            break;
                        // Group 2                    
                        case (int)ParametersGroupe.G2 + 1:
                            // Every path of this inner switch ends in continue, which moves to the
                            // next row. Control therefore never reaches the end of the group 2
                            // case, and that is what lets the case omit a break.
                            switch (RangeParameters[inGroup][iniRow].ParaNO)
                            {
                                // Parameters need to be handled specially
                                case (int)ParameterRange_G2.P121:
                                    // no need to convert since it has been converted during P212H
                                    continue;
                                // P121 and P141 are the parameter numbers given to the P212L and
                                // P214L rows at initialisation. Their display text is produced
                                // when the matching high part is unpacked.
                                case (int)ParameterRange_G2.P141:
                                    // no need to convert since it has been converted during P214H
                                    continue;
                                // The drive sends P214 as one packed word. Its lower byte becomes
                                // the P214H row's text and its upper byte the P214L row's text,
                                // the reverse of the packing in Convert_RangePara_DV_IV. P214L's
                                // maximum is then set to P214H's current value, the same limit
                                // ModifyParaSet enforces.
                                case (int)ParameterRange_G2.P214H:
                                    // P214 data is saved
                                    int P214Data = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].InternalValue_CurrentValue;
                                    // P214_H works out to the word divided by 256 and P214_L to
                                    // the word modulo 256. For example, 25640 gives 6 × 16 + 4 =
                                    // 100 for the upper byte and 40 for the lower byte.
                                    int P214_H = P214Data / 4096 * 16 + ((P214Data % 4096) / 256);
                                    int P214_L = ((P214Data % 4096) % 256);
                                    // Low part is put into P214H row
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].CurrentValue = P214_L.ToString();
                                    // High part is put into P214L row
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].CurrentValue = P214_H.ToString();
                                    // Set displaying maximal value of P214H.
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].MaxValue = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].InternalValue_MaxValue.ToString();
                                    // Set displaying minimal value of P214H.
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].MinValue = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].InternalValue_MinValue.ToString();
                                    // Set displaying maximal value of P214L.
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].MaxValue = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].CurrentValue;
                                    continue;
                                // P212 is unpacked exactly like P214. For example, a word of 25700
                                // gives "100" in both rows, and P212L's maximum becomes P212H's
                                // value.
                                case (int)ParameterRange_G2.P212H:
                                    // P212 data is saved
                                    int P212Data = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].InternalValue_CurrentValue;
                                    int P212_H = P212Data / 4096 * 16 + ((P212Data % 4096) / 256);
                                    int P212_L = ((P212Data % 4096) % 256);
                                    // Low part is put into P212H row
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].CurrentValue = P212_L.ToString();
                                    // High part is put into P212L row
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].CurrentValue = P212_H.ToString();
                                    // Set displaying maximal value of P212H.
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].MaxValue = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].InternalValue_MaxValue.ToString();
                                    // Set displaying minimal value of P212H.
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].MinValue = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].InternalValue_MinValue.ToString();
                                    // Set displaying maximal value of P212L.
                                    RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].MaxValue = RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].CurrentValue;
                                    continue;
                                // The group 2 speed presets take the Hz/rpm conversion with the
                                // Sfactor computed above.
                                case (int)ParameterRange_G2.P202:
                                case (int)ParameterRange_G2.P203:
                                case (int)ParameterRange_G2.P204:
                                case (int)ParameterRange_G2.P205:
                                case (int)ParameterRange_G2.P206:
                                case (int)ParameterRange_G2.P207:
                                case (int)ParameterRange_G2.P208:
                                case (int)ParameterRange_G2.P209:
                                case (int)ParameterRange_G2.P210:
                                    Convert_Range_IV_DV_SpeedValue(inGroup, iniRow, Sfactor);
                                    continue;
                                default:
                                    Convert_Range_IV_DV_Normal(inGroup, iniRow);
                                    continue;
                            }
                        // Other groups
                        default:
                            Convert_Range_IV_DV_Normal(inGroup, iniRow);
                            break;
                    }
                }
            }
            #region Convert list parameters
            // for each group
            for (int inGroup = 0; inGroup < ListParameters.Length; inGroup++)
            {
                // Each row
                for (int iniRow = 0; iniRow < ListParameters[inGroup].Length; iniRow++)
                {
                    // List rows mostly get CurrentIndex equal to the drive value. The exceptions
                    // are the trip-log digits, P224, P239 and P240, which are derived in the cases
                    // below.
                    switch (ListParameters[inGroup][iniRow].GroupNO)
                    {
                        // Group 1
                        case (int)ParametersGroupe.G1 + 1:
                            switch (ListParameters[inGroup][iniRow].ParaNO)
                            {
                                // P1130's own CurrentIndex is left unchanged; only its internal
                                // word is read by the four digit rows.
                                case (int)ParameterList_G1.P1130:
                                    continue;
                                case (int)ParameterList_G1.P1134:
                                    // The trip-log word is split into four 4-bit digits: P1134
                                    // takes the top digit, then P1133, P1132 and the lowest for
                                    // P1131. For example, 4660 gives 1, 2, 3 and 4. Each digit is
                                    // 0 to 15, and each of these lists has exactly 16 entries, so
                                    // every digit has an entry.
                                    ListParameters[inGroup][iniRow].CurrentIndex = ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].InternalValue_CurrentValue / 4096;
                                    continue;
                                case (int)ParameterList_G1.P1133:
                                    ListParameters[inGroup][iniRow].CurrentIndex = (ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].InternalValue_CurrentValue % 4096) / 256;
                                    continue;
                                case (int)ParameterList_G1.P1132:
                                    ListParameters[inGroup][iniRow].CurrentIndex = ((ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].InternalValue_CurrentValue % 4096) % 256) / 16;
                                    continue;
                                case (int)ParameterList_G1.P1131:
                                    ListParameters[inGroup][iniRow].CurrentIndex = ((ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].InternalValue_CurrentValue % 4096) % 256) % 16;
                                    continue;                            
                                default:
                                    // Here the drive value is used directly as the list index, so
                                    // it must lie within the entry list for display to work.
                                    ListParameters[inGroup][iniRow].CurrentIndex = ListParameters[inGroup][iniRow].InternalValue_CurrentValue;
                                    continue;
                            }
                        // Group 2
                        case (int)ParametersGroupe.G2 + 1:
                            switch (ListParameters[inGroup][iniRow].ParaNO)
                            {
                                // P224's entry list depends on size, voltage and P109, so it is
                                // rebuilt after the index is taken. P109 was converted in the
                                // range pass above and must hold integer text. false keeps the
                                // index that came from the drive.
                                case (int)ParameterList_G2.P224:
                                    ListParameters[inGroup][iniRow].CurrentIndex = ListParameters[inGroup][iniRow].InternalValue_CurrentValue;
                                    Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)),false);
                                    continue;
                                case (int)ParameterList_G2.P239:
                                    // P239 has a single text entry that is rewritten from the
                                    // drive value, while CurrentIndex stays 0. With the hour
                                    // display symbol the raw number is shown, so 120 becomes
                                    // "120hours".
                                    if (DISPLAYSYMBOL_HOUR == ListParameters[inGroup][iniRow].DisplaySymbol)
                                    {
                                        ListParameters[inGroup][iniRow].ParameterList[0] = ListParameters[inGroup][iniRow].InternalValue_CurrentValue.ToString() + "hours";
                                    }
                                    else
                                    {
                                        // Otherwise the word holds hours in its upper byte and
                                        // minutes in its lower byte, read as four 4-bit digits.
                                        // For example, 2590 gives digits 0, 10, 1 and 14, which
                                        // display as "10 hours 30 minutes".
                                        int[] DataArray = new int[4];
                                        DataArray[0] = ListParameters[inGroup][iniRow].InternalValue_CurrentValue / 4096;
                                        DataArray[1] = (ListParameters[inGroup][iniRow].InternalValue_CurrentValue % 4096) / 256;
                                        DataArray[2] = ((ListParameters[inGroup][iniRow].InternalValue_CurrentValue % 4096) % 256) / 16;
                                        DataArray[3] = ((ListParameters[inGroup][iniRow].InternalValue_CurrentValue % 4096) % 256) % 16;
                                        ListParameters[inGroup][iniRow].ParameterList[0] = Convert.ToString(DataArray[0] * 16 + DataArray[1])
                                                                                       + " hours " + Convert.ToString(DataArray[2] * 16 + DataArray[3]) + " minutes";
                                    }
                                    continue;
                                case (int)ParameterList_G2.P240:
                                    // The entry list is chosen by the PowerUnit just taken from
                                    // the drive. The assembled text must equal an entry exactly.
                                    // For example, size 2, "1.5", "kW" and "230V" build "Size2
                                    // 1.5kW 230V 3 phase output", which is index 0. With no match,
                                    // CurrentIndex keeps its previous value and no P107 or P108
                                    // defaults are written.
                                    ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParameterList = PowerUnit == "kW" ? PowerRatingList_kW : PowerRatingList_HP;
                                    string FoundPowerRating = "Size" + powerRating.Size.ToString() + " " + powerRating.PowerValue + powerRating.PowerUnit + " " + powerRating.Voltage + " 3 phase output";                            
                                    for (int i = 0; i < ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParameterList.Length; i++) 
                                    {
                                        if (FoundPowerRating == ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParameterList[i]) 
                                        {
                                            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex = i;
                                            // Write default value.
                                            WriteRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P108, RatingData[i][0]);
                                            // The P107 default is the drive's voltage text with
                                            // "V" removed, so "230V" becomes "230". The P108
                                            // default comes from RatingData column 0 of the
                                            // matched index.
                                            WriteRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, powerRating.Voltage.Replace("V", ""));
                                            break;
                                        }
                                    } 
                                    continue;
                                default:
                                    ListParameters[inGroup][iniRow].CurrentIndex = ListParameters[inGroup][iniRow].InternalValue_CurrentValue;
                                    continue;
                            }
                        // Other groups
                        default:
                            // Groups 3 and 4 list parameters take their index straight from the
                            // drive value.
                            ListParameters[inGroup][iniRow].CurrentIndex = ListParameters[inGroup][iniRow].InternalValue_CurrentValue;
                            continue;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Initialize parameter set from parameter set file.
        /// </summary>
        public ParaDoc_VTCDrive(String dataFromFile, string FileDirectory, string FileName, int fileVersion)
            : base(dataFromFile, FileDirectory, FileName, fileVersion)
        {
            // Arrays are allocated and filled with defaults, and descriptions loaded, before the
            // file is read, so values in the file override the defaults. Size and voltage are
            // derived only after reading. The P224 list is then rebuilt for the loaded P109
            // without resetting its selection.
            Initialize_NecessaryVariables();
            Initialize_ParaSet();
            // Load language description
            Load_LanguageDescription();
            
            // Files with a version below 221 use the old-format reader; 221 and above use the
            // current one.
            if (fileVersion < 221)
            {
                Read_ParaSet_File_Oldformat();
            }
            else
            {
                Read_ParaSet_File();
            }
            
            // Get drive size.
            ParaSetSize = Get_SizeNO();
            // Get voltage.
            ParaSetVoltage = Get_Voltage();
            // Set correct P22.4 Parameter List after reading parameter set file.
            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)), false);
        }

        /// <summary>
        /// Judge if it is compatible between the power rating of parameter set file and the power rating reading from driver.
        /// </summary>
        /// <param name="FoundPowerRating">Found power rating in driver</param>
        /// <returns>True - compatible</returns>
        public override Boolean Judge_PowerRatingCompatible(String FoundPowerRating)
        {
            // This is an exact, case-sensitive comparison with the P240 entry at its current
            // index. Since the entry list follows PowerUnit, a kW text never matches an HP list.
            // CurrentIndex must lie within the list.
            if (FoundPowerRating == ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParameterList[ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Judge if the transfer condition of parameter with GroupNO and ParaNO is matched.
        /// </summary>
        /// <param name="GroupNO">Group NO</param>
        /// <param name="ParaNO">Parameter NO</param>
        /// <returns>true - A certain condition is satisfied</returns>
        public override Boolean Judge_TransferPara_DownloadParaSet(int GroupNO, int ParaNO)
        {
            // P240, P212L and P214L are not downloaded from parameter set file.
            if (GroupNO == (int)ParametersGroupe.G2 + 1)
            {
                // GroupNO is one-based. P240 and the low rows P121 and P141 are not transferred;
                // P212 and P214 reach the drive through their high parts. Range and list numbers
                // share this switch, so their values must differ or the case labels would clash.
                switch (ParaNO)
                {
                    case (int)ParameterList_G2.P240:
                    case (int)ParameterRange_G2.P121:
                    case (int)ParameterRange_G2.P141:
                        return false;
                } 
            }
            return true;                 
        }

        /// <summary>
        /// Get address.
        /// </summary>
        /// <returns>The value of communication address</returns>
        public override int Get_AddressParaValue()
        {
            // The address is P227's display text as an integer. Its limits are 0 to 63 and its
            // default is 1.
            return Convert.ToInt32(RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].CurrentValue);
        }

        /// <summary>
        /// Initialize necessary variables
        /// </summary>
        void Initialize_NecessaryVariables()
        {   
            // Set numbers of range parameters of each group
            NUMBER_RANGEPARAS = new int[] { 10, 24, 6, 2 };
            // Set numbers of list parameters of each group
            NUMBER_LISTPARAS = new int[] { 8, 18, 4, 8 };
            // Set numbers of all parameters of each group            
            NUMBER_PARAS = new int[] { NUMBER_RANGEPARAS[0] + NUMBER_LISTPARAS[0],
                                       NUMBER_RANGEPARAS[1] + NUMBER_LISTPARAS[1],
                                       NUMBER_RANGEPARAS[2] + NUMBER_LISTPARAS[2],
                                       NUMBER_RANGEPARAS[3] + NUMBER_LISTPARAS[3]};
            // Loading description defaults
            ImportLangText myDescriptions = new ImportLangText(DescriptionText_Default, 2);
            
            // Set default parameter description
            for (int i = 0; i < (int)ParametersGroupe.InverterList_Max; i++)
            {
                // The default description text is parsed once by ImportLangText. One short and one
                // long description are stored per group up to ParametersGroupe.InverterList_Max.
                ShortDescription_Default[i] = myDescriptions.Get_ShortDescription(i);
                LongDescription_Default[i] = myDescriptions.Get_LongDescription(i);
            }
            // Set default Group0 description 
            for (int i = 0; i < 31; i++)
            {
                // Group 0 has a fixed count of 31 descriptions. Load_LanguageDescription uses the
                // same literal, so both must change together.
                Group0ShortDescription_Default[i] = myDescriptions.Get_Group0ShortDescription(i);
                Group0LongDescription_Default[i] = myDescriptions.Get_Group0LongDescription(i);
            }

            // Set size of description
            for (int i = 0; i < ShortDescription_Current.Length; i++)
            {
                // Description arrays are sized to each group's range plus list count, for example
                // 24 + 18 = 42 in group 2. That equals the 42 display rows of group 2 in
                // Get_ParaIndex, and ListView_ParameterSet_CreateItems indexes descriptions by
                // row.
                ShortDescription_Current[i] = new String[NUMBER_PARAS[i]];
            }
            for (int i = 0; i < LongDescription_Current.Length; i++)
            {
                LongDescription_Current[i] = new String[NUMBER_PARAS[i]];
            }

            // Set size of parameter
            for (int i = 0; i < RangeParameters.Length; i++)
            {
                // The parameter arrays are sized here; the Initialize_RangeParas_G* and
                // Initialize_ListParas_G* methods then fill every element by its enum position.
                RangeParameters[i] = new RangeParameter[NUMBER_RANGEPARAS[i]];
            }
            for (int i = 0; i < ListParameters.Length; i++)
            {
                ListParameters[i] = new ListParameter[NUMBER_LISTPARAS[i]];
            }

            // No reserved paras
            Para_Reserved[0] = new int[] { -1 };
            // The single -1 entry marks groups 1 to 3 as having no reserved parameters.
            Para_Reserved[1] = new int[] { -1 };
            // Group 4 reserves seven list parameters, every one except P402.
            Para_Reserved[2] = new int[] { -1 };
            // P401 and P403-P408 are reserved paras of G4.
            Para_Reserved[(int)ParametersGroupe.G4] = new int[] {(int)ParameterList_G4.P401, (int)ParameterList_G4.P403, (int)ParameterList_G4.P404, (int)ParameterList_G4.P405, 
                                                                    (int)ParameterList_G4.P406, (int)ParameterList_G4.P407, (int)ParameterList_G4.P408 };
        }

        /// <summary>
        /// Set P224 parameter list based on current drive side .
        /// </summary>
        /// <param name="p109Value">Value of P109 on screen.</param>
        /// <param name="ResetDefault">Whether to reset to default value</param>
        private void Set_CorrectP224ParaList(int p109Value, Boolean ResetDefault)
        {
            // The list is chosen from ParaSetSize, ParaSetVoltage and the P109 value. Sizes 1 or 2
            // at 230V are handled first. A size 1 set at another voltage, or a size outside 1 to
            // 6, matches no branch and leaves P224's list, default and selection untouched.
            if (ParaSetSize == 1 || ParaSetSize == 2)
            {
                // Judge if ParaSetVoltage equal to 200V/230V.
                if (ParaSetVoltage == ParaDoc_Drive.VOLTAGE_230)
                {
                    // Switch current value of drive side, then set P224 ParaList correctly.
                    if (p109Value <= 250)
                    {
                        // P109 thresholds are inclusive: 50 selects entry 0, 400 entry 1, 1000
                        // entry 2, 1200 entry 3 and anything above 1500 entry 4.
                        WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S1_S2_230[0]);
                    }
                    else if (p109Value <= 500)
                    {
                        WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S1_S2_230[1]);
                    } 
                    else if (p109Value <= 1000)                        
                    {
                        WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S1_S2_230[2]);
                    } 
                    else if (p109Value <= 1500)                        
                    {
                        WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S1_S2_230[3]);
                    } 
                    else
                    {
                        WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S1_S2_230[4]);
                    }
                    // Write default value.
                    WriteListPara_DefaultIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[0]);
                    // With ResetDefault the current selection is moved to the new default.
                    // Otherwise the old index is kept, which must still be valid in the new list.
                    if (ResetDefault)
                    {
                        // Write current value.
                        WriteListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[0]);
                    }
                    // Returning here stops the later size tests, since a 230V size 2 set would
                    // otherwise also be checked against the 400V branch.
                    return;
                }
            }

            // If size == 2, and voltage == 400V/460V, then
            if (ParaSetSize == 2 && (ParaSetVoltage == ParaDoc_Drive.VOLTAGE_400 || ParaSetVoltage == ParaDoc_Drive.VOLTAGE_460))
            {
                // Switch current value of drive side, then set P224 ParaList correctly. 
                if (p109Value <= 250)
                {
                    // Size 2 at 400V or 460V uses its own five lists with the same P109 thresholds
                    // as the 230V case.
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S2_400[0]);
                }
                else if (p109Value <= 500)
                {
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S2_400[1]);
                }
                else if (p109Value <= 1000)
                {
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S2_400[2]);
                }
                else if (p109Value <= 1500)
                {
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S2_400[3]);
                }
                else
                {
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S2_400[4]);
                }
                // Write default value.
                WriteListPara_DefaultIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[1]);
                if (ResetDefault)
                {
                    // Write current value.
                    WriteListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[1]);
                }
                return;
            }

            // If size == 3 or 4, regardless of the Voltage.
            if (ParaSetSize == 3 || ParaSetSize == 4)
            {
                // Set P224 ParaList correctly.
                WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_VTC_List_S34);
                // Write default value.
                WriteListPara_DefaultIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[2]);
                // Sizes 3 and 4 use one list whatever P109 is, with default index
                // P224_DefaultIndex[2].
                if (ResetDefault)
                {
                    // Write current value.
                    WriteListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[2]);
                }
                return;
            }

            // If size == 5 or 6, regardless of the Voltage.
            if (ParaSetSize == 5 || ParaSetSize == 6)
            {                
                // switch current value of drive side, then set P224 ParaList correctly. 
                if (p109Value <= 250)
                {
                    // Sizes 5 and 6 have only three lists: up to 250, up to 500, and above 500.
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S56[0]);
                }
                else if (p109Value <= 500)
                {
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S56[1]);
                }
                else
                {
                    WriteListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224, P224List_S56[2]);
                }
                // Write default value.
                WriteListPara_DefaultIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[3]);
                // This is the last branch, so no return is needed.
                if (ResetDefault)
                {
                    // Write current value.
                    WriteListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P224, P224_DefaultIndex[3]);
                }
            }
        }

        /// <summary>
        /// Load language description files.
        /// </summary>
        public override void Load_LanguageDescription()
        {
            // The default language uses built-in text. Any other language loads a description
            // file, and argument 2 is passed to that loader.
            if (Language == LANGUAGEDEFAULT)
            {
                Load_LanguageDescription_Default();
            }
            else
            {
                try
                {
                    Load_LanguageDescription_Other(2);
                }
                catch (Exception ex)
                {
                    // On any exception the language field falls back to the default and the
                    // descriptions are reloaded, then the error is shown. The fallback is also
                    // stored in MainForm.Configurations.Language.
                    language = LANGUAGEDEFAULT;
                    Load_LanguageDescription();
                    MessageBox.Show(ex.Message + "\nLoad language description file failed. Default language description will be loaded.", "LORBEVEL DriveManager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MainForm.Configurations.Language = language;
                }
            }
            // Group0 language descriptions are just loaded after load language file
            for (int i = 0; i < 31; i++)
            {
                // Group 0 descriptions are copied from whichever language loaded, so this must
                // come after both branches above.
                Group0Parameters[i].Description = ReadGroup0ShortDescription(i);
            }
        }
        #region Initialize Parameter Set

        /// <summary>
        /// Initialize parameter set.
        /// </summary>
        private void Initialize_ParaSet()
        {
            // Initialize range parameters
            Initialize_RangeParas();
            // Initialize list parameters
            Initialize_ListParas();
        }

        /// <summary>
        /// Initialize range parameters.
        /// </summary>
        private void Initialize_RangeParas()
        {
            // Group 1
            Initialize_RangeParas_G1();
            // Group 2
            Initialize_RangeParas_G2();
            // Group 3
            Initialize_RangeParas_G3();
            // Group 4
            Initialize_RangeParas_G4();

            // Set current value same as default value (drive value)
            for (int i = 0; i < (int)ParametersGroupe.InverterList_Max; i++)
            {
                // Each range parameter starts with its current text equal to its default text.
                // ListView_ParameterSet_CreateItems therefore shows no "*" change mark until a
                // value differs.
                for (int j = 0; j < RangeParameters[i].Length; j++)
                {
                    RangeParameters[i][j].CurrentValue = RangeParameters[i][j].DefaultValue;
                }
            }
        }

        /// <summary>
        /// Initialize range parameters of group 1.
        /// </summary>
        private void Initialize_RangeParas_G1()
        {
            // Initailize parameter attributes of P101
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P101].DefaultValue = PowerUnit == "kW" ? "50.0" : "60.0";
            // Both units give P101 a maximum of "120.0". ModifyParaSet replaces it once P109
            // changes.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P101].MaxValue = PowerUnit == "kW" ? "120.0" : "120.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P101].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P101].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P101].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P101].ParaNO = (int)(ParameterRange_G1.P101);
            // Initailize parameter attributes of P102
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P102].DefaultValue = "0.0";
            // P102 may not exceed the nominal frequency for the unit, 50.0 for kW and 60.0 for HP.
            // Editing P101 later sets this maximum to P101's value.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P102].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P102].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P102].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P102].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P102].ParaNO = (int)(ParameterRange_G1.P102);
            // Initailize parameter attributes of P103
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P103].DefaultValue = "30";
            // P103 and P104 are in seconds, stored as tenths internally, so the 3000 maximum
            // becomes 30000.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P103].MaxValue = "3000";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P103].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P103].ParameterUnit = "s";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P103].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P103].ParaNO = (int)(ParameterRange_G1.P103);
            // Initailize parameter attributes of P104
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P104].DefaultValue = "30";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P104].MaxValue = "3000";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P104].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P104].ParameterUnit = "s";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P104].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P104].ParaNO = (int)(ParameterRange_G1.P104);
            // Initailize parameter attributes of P107
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P107].DefaultValue = "230";
            // P107's range is 20 to 250 V at first. A P240 change sets the current, default and
            // maximum (250, 500 or 600) from the rating text. Check_InputValueRange also accepts
            // 0.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P107].MaxValue = "250";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P107].MinValue = "20";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P107].ParameterUnit = "V";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P107].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P107].ParaNO = (int)(ParameterRange_G1.P107);
            // Initailize parameter attributes of P108
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P108].DefaultValue = "4.3";
            // The default equals the maximum. Both are replaced from RatingData when P240 changes
            // or when the drive's rating is matched.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P108].MaxValue = "4.3";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P108].MinValue = "0.8";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P108].ParameterUnit = "A";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P108].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P108].ParaNO = (int)(ParameterRange_G1.P108);
            // Initailize parameter attributes of P109
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].DefaultValue = PowerUnit == "kW" ? "50" : "60";
            // P109 holds whole numbers from 25 to 120. A P224 "Auto" selection can raise the
            // maximum to 1000, 1500 or 2000. Get_S_P_Factor picks the speed scale from it.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].MaxValue = "120";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].MinValue = "25";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P109].ParaNO = (int)(ParameterRange_G1.P109);
            // Initailize parameter attributes of P110
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].DefaultValue = "0";
            // P110 defaults to 0, which keeps all speed parameters in Hz. Non-zero values from 375
            // to 3000 switch them to rpm. ModifyParaSet later sets the range to P109 × 6 up to
            // P109 × 60 (at most 7200), so P109 = 50 gives 300 to 3000.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].MaxValue = "3000";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].MinValue = "375";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].ParameterUnit = ParaDoc_Drive.RPM;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].ParaNO = (int)(ParameterRange_G1.P110);
            // Initailize parameter attributes of P111
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].DefaultValue = PowerUnit == "kW" ? "50.0" : "60.0";
            // P111's range is symmetric: the minimum is the maximum's text prefixed by "-", so
            // "50.0" gives "-50.0".
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].MaxValue;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P111].ParaNO = (int)(ParameterRange_G1.P111);
            // Initailize parameter attributes of P114
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P114].DefaultValue = "0";
            // P114 is compared with P237 and COMMONACCESSCODE in Judge_ExtendParaAcc; it has no
            // unit.
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P114].MaxValue = "30000";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P114].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P114].ParameterUnit = null;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P114].GroupNO = (int)(ParametersGroupe.G1) + 1;
            RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P114].ParaNO = (int)(ParameterRange_G1.P114);
        }

        /// <summary>
        /// Initialize range parameters of group 2.
        /// </summary>
        private void Initialize_RangeParas_G2()
        {
            // Initailize parameter attributes of P201
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P201].DefaultValue = "0";
            // Every row also gets its one-based GroupNO and ParaNO here; all dispatch switches in
            // this class rely on them.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P201].MaxValue = "23";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P201].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P201].ParameterUnit = null;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P201].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P201].ParaNO = (int)(ParameterRange_G2.P201);
            // Initailize parameter attributes of P202
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].DefaultValue = "0.0";
            // P202 to P208 are symmetric around zero, with minimum = "-" + maximum. P209 and P210
            // below start at 0.0, and editing P102 raises P209's minimum.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P202].ParaNO = (int)(ParameterRange_G2.P202);
            // Initailize parameter attributes of P203
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P203].ParaNO = (int)(ParameterRange_G2.P203);
            // Initailize parameter attributes of P204
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P204].ParaNO = (int)(ParameterRange_G2.P204);
            // Initailize parameter attributes of P205
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P205].ParaNO = (int)(ParameterRange_G2.P205);
            // Initailize parameter attributes of P206
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P206].ParaNO = (int)(ParameterRange_G2.P206);
            // Initailize parameter attributes of P207
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P207].ParaNO = (int)(ParameterRange_G2.P207);
            // Initailize parameter attributes of P208
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].MinValue = "-" + RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].MaxValue;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P208].ParaNO = (int)(ParameterRange_G2.P208);
            // Initailize parameter attributes of P209
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P209].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P209].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P209].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P209].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P209].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P209].ParaNO = (int)(ParameterRange_G2.P209);
            // Initailize parameter attributes of P210
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P210].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P210].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P210].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P210].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P210].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P210].ParaNO = (int)(ParameterRange_G2.P210);
            // Initailize parameter attributes of P212
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].DefaultValue = "100";
            // P212H starts at 100 %. Selecting P211 entry 5 raises its maximum to 200 and entries
            // 4 or 6 set it back to 100.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].MaxValue = "100";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212H].ParaNO = (int)(ParameterRange_G2.P212H);
            // Initailize parameter attributes of P214
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].DefaultValue = "100";
            // P214H mirrors P212H, and its maximum follows P213 in the same way.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].MaxValue = "100";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214H].ParaNO = (int)(ParameterRange_G2.P214H);
            // Initailize parameter attributes of P216
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P216].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P216].MaxValue = "100.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P216].MinValue = "0.0"; 
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P216].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P216].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P216].ParaNO = (int)(ParameterRange_G2.P216);
            // Initailize parameter attributes of P220
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P220].DefaultValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P220].MaxValue = "60";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P220].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P220].ParameterUnit = "s";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P220].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P220].ParaNO = (int)(ParameterRange_G2.P220);
            // Initailize parameter attributes of P221
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P221].DefaultValue = "0.000";
            // P221 keeps three decimals throughout: stored as thousandths and shown with F3
            // formatting.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P221].MaxValue = "30.000";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P221].MinValue = "0.000";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P221].ParameterUnit = null;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P221].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P221].ParaNO = (int)(ParameterRange_G2.P221);
            // Initailize parameter attributes of P225
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P225].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P225].MaxValue = "3000";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P225].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P225].ParameterUnit = "s";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P225].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P225].ParaNO = (int)(ParameterRange_G2.P225);
            // Initailize parameter attributes of P227
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].DefaultValue = "1";
            // P227 is the value returned by Get_AddressParaValue and flagged by
            // Judge_AddressParameter.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].MaxValue = "63";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].ParameterUnit = null;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P227].ParaNO = (int)(ParameterRange_G2.P227);
            // Initailize parameter attributes of P229
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P229].DefaultValue = "100.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P229].MaxValue = "500.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P229].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P229].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P229].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P229].ParaNO = (int)(ParameterRange_G2.P229);
            // Initailize parameter attributes of P231
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P231].DefaultValue = "100.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P231].MaxValue = "500.0";             
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P231].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P231].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P231].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P231].ParaNO = (int)(ParameterRange_G2.P231);
            // Initailize parameter attributes of P232
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P232].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P232].MaxValue = "500.0";
            // P232 is the only group 2 percentage with a negative minimum, so signed values are
            // possible here.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P232].MinValue = "-500.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P232].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P232].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P232].ParaNO = (int)(ParameterRange_G2.P232);
            // Initailize parameter attributes of P234
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P234].DefaultValue = "100.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P234].MaxValue = "500.0";             
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P234].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P234].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P234].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P234].ParaNO = (int)(ParameterRange_G2.P234);
            // Initailize parameter attributes of P237
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P237].DefaultValue = "101";
            // P237 defaults to 101 and is matched against P114 in Judge_ExtendParaAcc.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P237].MaxValue = "9999";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P237].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P237].ParameterUnit = null;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P237].GroupNO = (int)(ParametersGroupe.G2) + 1;
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P237].ParaNO = (int)(ParameterRange_G2.P237);
            // Initailize parameter attributes of P214L
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].DefaultValue = "100";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].MaxValue = "100";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].GroupNO = (int)(ParametersGroupe.G2) + 1;
            // The P214L row carries parameter number P141, which identifies it in the switches
            // that skip, blank or reroute the low rows.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P214L].ParaNO = (int)(ParameterRange_G2.P141);
            // Initailize parameter attributes of P212L
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].DefaultValue = "100";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].MaxValue = "100";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].GroupNO = (int)(ParametersGroupe.G2) + 1;
            // The P212L row likewise carries number P121.
            RangeParameters[(int)ParametersGroupe.G2][(int)RI_G2.P212L].ParaNO = (int)(ParameterRange_G2.P121);
        }

        /// <summary>
        /// Initialize range parameters of group3.
        /// </summary>
        private void Initialize_RangeParas_G3()
        {
            // Initailize parameter attributes of P301
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P301].DefaultValue = "2.0";
            // P301 has no unit and runs from 0.1 to 30.0 in tenths.
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P301].MaxValue = "30.0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P301].MinValue = "0.1";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P301].ParameterUnit = null;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P301].GroupNO = (int)(ParametersGroupe.G3) + 1;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P301].ParaNO = (int)(ParameterRange_G3.P301);
            // Initailize parameter attributes of P302
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P302].DefaultValue = "1.0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P302].MaxValue = "30.0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P302].MinValue = "0.1";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P302].ParameterUnit = "s"; 
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P302].GroupNO = (int)(ParametersGroupe.G3) + 1;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P302].ParaNO = (int)(ParameterRange_G3.P302);
            // Initailize parameter attributes of P303
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P303].DefaultValue = "0.00";
            // P303 uses two decimals, matching its ×100 conversion and F2 display.
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P303].MaxValue = "1.00";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P303].MinValue = "0.00";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P303].ParameterUnit = "s"; 
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P303].GroupNO = (int)(ParametersGroupe.G3) + 1;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P303].ParaNO = (int)(ParameterRange_G3.P303);
            // Initailize parameter attributes of P306
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P306].DefaultValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P306].MaxValue = "100.0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P306].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P306].ParameterUnit = "%"; 
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P306].GroupNO = (int)(ParametersGroupe.G3) + 1;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P306].ParaNO = (int)(ParameterRange_G3.P306); 
            // Initailize parameter attributes of P307
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P307].DefaultValue = "100";
            // P307 and P308 form a pair: ModifyParaSet makes P307's value P308's maximum and
            // P308's value P307's minimum, so P308 stays at or below P307.
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P307].MaxValue = "100";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P307].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P307].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P307].GroupNO = (int)(ParametersGroupe.G3) + 1;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P307].ParaNO = (int)(ParameterRange_G3.P307);
            // Initailize parameter attributes of P308
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P308].DefaultValue = "0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P308].MaxValue = "100";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P308].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P308].ParameterUnit = "%";
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P308].GroupNO = (int)(ParametersGroupe.G3) + 1;
            RangeParameters[(int)ParametersGroupe.G3][(int)RI_G3.P308].ParaNO = (int)(ParameterRange_G3.P308);
        }

        /// <summary>
        /// Initialize range parameters of group 4.
        /// </summary>
        private void Initialize_RangeParas_G4()
        {
            // Initailize parameter attributes of P409
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P409].DefaultValue = "0.0";
            // P409's maximum starts at the nominal frequency and later follows P109's value.
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P409].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P409].MinValue = "0.0";
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P409].ParameterUnit = ParaDoc_Drive.HZ;
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P409].GroupNO = (int)(ParametersGroupe.G4) + 1;
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P409].ParaNO = (int)(ParameterRange_G4.P409);
            // Initailize parameter attributes of P410
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P410].DefaultValue = "0";
            // P410's maximum starts at 230 V and later follows P107. Its current value is scaled
            // from P409 in ModifyParaSet.
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P410].MaxValue = "230";
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P410].MinValue = "0";
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P410].ParameterUnit = "V";
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P410].GroupNO = (int)(ParametersGroupe.G4) + 1;
            RangeParameters[(int)ParametersGroupe.G4][(int)RI_G4.P410].ParaNO = (int)(ParameterRange_G4.P410);
        }

        /// <summary>
        /// Initialize list parameters.
        /// </summary>
        private void Initialize_ListParas()
        {
            // Group1
            Initialize_ListParas_G1();
            // Group2
            Initialize_ListParas_G2();
            // Group3
            Initialize_ListParas_G3();
            // Group4
            Initialize_ListParas_G4();

            // Set current value same as default value (drive value) of each list parameter
            for(int inGroup = 0; inGroup < (int)ParametersGroupe.InverterList_Max; inGroup++)
            {
                for(int iniRow = 0; iniRow < ListParameters[inGroup].Length; iniRow++)
                {
                    // Each list parameter starts at its default index, so the first display shows
                    // no change marks.
                    ListParameters[inGroup][iniRow].CurrentIndex = ListParameters[inGroup][iniRow].DefaultIndex;
                }
            }
        }

        /// <summary>
        /// Initialize list parameters of G1.
        /// </summary>
        private void Initialize_ListParas_G1()
        {
            // Initailize parameter attributes of P105
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P105].ParameterList = new string[] { "0: Ramp to stop (mains ride thro)", "1: Coast to stop", "2: Ramp to stop (Fast-Stop mode)" };
            // ReadOnly is false for editable lists. The trip-log and run-time entries below are
            // read-only because their text is only derived from drive data.
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P105].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P105].GroupNO = (int)(ParametersGroupe.G1)+1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P105].ParaNO = (int)(ParameterList_G1.P105);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P105].DefaultIndex = 0;
            // Initailize parameter attributes of P106
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P106].ParameterList = new string[] { "0: Disabled", "1: Enabled" };
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P106].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P106].GroupNO = (int)(ParametersGroupe.G1)+1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P106].ParaNO = (int)(ParameterList_G1.P106);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P106].DefaultIndex = 0;
            // Initailize parameter attributes of P112
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P112].ParameterList = new string[] { "0: Terminal control", "1: Keypad control (fwd only)", "2: Keypad control (fwd/rev)", 
                                                                                                     "3: Enable User PID control", "4: Modbus network control"};                                                                                                 
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P112].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P112].GroupNO = (int)(ParametersGroupe.G1)+1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P112].ParaNO = (int)(ParameterList_G1.P112);
            // P112 defaults to entry 0 of its five choices.
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P112].DefaultIndex = 0;
            // Initailize parameter attributes of P1130
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].ParameterList = new string[] { "Trip log" };
            // P1130 has one fixed entry; its packed internal word feeds P1131 to P1134.
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].GroupNO = (int)(ParametersGroupe.G1)+1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].ParaNO = (int)(ParameterList_G1.P1130);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1130].DefaultIndex = 0;
            // Initailize parameter attributes of P1131
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1131].ParameterList = new string[] {"1 No fault", "1 OI-b", "1 O-I", "1 E-trip", "1 O-Uolt", "1 U-Uolt", "1 O-t", "1 U-t", 
                                    "1 SPIN-F", "1 P-deF", "1 I.t-trP", "1 Ph-lb", "1 OL-br", "1 PS-trP", "1 SC-trP", "1 P-LOSS" };
            // All four trip-log digit lists have 16 entries, one for each 4-bit value, and differ
            // only in their leading position number.
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1131].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1131].GroupNO = (int)(ParametersGroupe.G1) + 1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1131].ParaNO = (int)(ParameterList_G1.P1131);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1131].DefaultIndex = 0;
            // Initailize parameter attributes of P1132
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1132].ParameterList = new string[] {"2 No fault", "2 OI-b", "2 O-I", "2 E-trip", "2 O-Uolt", "2 U-Uolt", "2 O-t", "2 U-t", 
                                    "2 SPIN-F", "2 P-deF", "2 I.t-trP", "2 Ph-lb", "2 OL-br", "2 PS-trP", "2 SC-trP", "2 P-LOSS" };
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1132].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1132].GroupNO = (int)(ParametersGroupe.G1) + 1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1132].ParaNO = (int)(ParameterList_G1.P1132);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1132].DefaultIndex = 0;
            // Initailize parameter attributes of P1133
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1133].ParameterList = new string[] {"3 No fault", "3 OI-b", "3 O-I", "3 E-trip", "3 O-Uolt", "3 U-Uolt", "3 O-t", "3 U-t", 
                                    "3 SPIN-F", "3 P-deF", "3 I.t-trP", "3 Ph-lb", "3 OL-br", "3 PS-trP", "3 SC-trP", "3 P-LOSS" };
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1133].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1133].GroupNO = (int)(ParametersGroupe.G1) + 1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1133].ParaNO = (int)(ParameterList_G1.P1133);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1133].DefaultIndex = 0;
            // Initailize parameter attributes of P1134
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1134].ParameterList = new string[] {"4 No fault", "4 OI-b", "4 O-I", "4 E-trip", "4 O-Uolt", "4 U-Uolt", "4 O-t", "4 U-t", 
                                    "4 SPIN-F", "4 P-deF", "4 I.t-trP", "4 Ph-lb", "4 OL-br", "4 PS-trP", "4 SC-trP", "4 P-LOSS" };
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1134].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1134].GroupNO = (int)(ParametersGroupe.G1) + 1;
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1134].ParaNO = (int)(ParameterList_G1.P1134);
            ListParameters[(int)ParametersGroupe.G1][(int)LI_G1.P1134].DefaultIndex = 0;
        }

        /// <summary>
        /// Initialize list parameters of G2.
        /// </summary>
        private void Initialize_ListParas_G2()
        {
            // Initailize parameter attributes of P211
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P211].ParameterList = new string[] { "0: Drive Enabled", "1: Drive healthy", "2: Motor at target speed", "3: Motor speed > 0", "4: Motor speed > limit",
                                                                                                     "5: Motor torque > limit", "6: PID feedback > limit", "7: Motor Speed", "8: Motor load current", "9: Motor power (kW)"};
            // P211 defaults to entry 7 of ten. Entries 4, 5 and 6 change P212H's maximum in
            // ModifyParaSet.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P211].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P211].GroupNO = (int)(ParametersGroupe.G2)+1;    
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P211].ParaNO = (int)(ParameterList_G2.P211);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P211].DefaultIndex = 7;
            // Initailize parameter attributes of P213
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P213].ParameterList = new string[] { "0: Drive Enabled", "1: Drive healthy", "2: Motor at target speed", "3: Motor speed > 0", "4: Motor speed > limit",
                                                                                                     "5: Motor torque > limit", "6: PID Analog In > limit"};
            // P213 has seven entries, and its entries 4, 5 and 6 affect P214H the same way.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P213].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P213].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P213].ParaNO = (int)(ParameterList_G2.P213);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P213].DefaultIndex = 1;
            // Initailize parameter attributes of P215
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P215].ParameterList = new string[] { "0: Normally Open (NO)", "1: Normally Closed (NC)" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P215].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P215].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P215].ParaNO = (int)(ParameterList_G2.P215);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P215].DefaultIndex = 0;
            // Initailize parameter attributes of P217
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P217].ParameterList = new string[] { "Edge - r", "Auto - 0", "Auto - 1", "Auto - 2", "Auto - 3", "Auto - 4", "Auto - 5" };
            // P217 defaults to index 1, the second of its seven entries.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P217].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P217].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P217].ParaNO = (int)(ParameterList_G2.P217);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P217].DefaultIndex = 1;
            // Initailize parameter attributes of P218
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P218].ParameterList = new string[] { "0: Disable", "1: Enable" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P218].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P218].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P218].ParaNO = (int)(ParameterList_G2.P218);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P218].DefaultIndex = 0;
            // Initailize parameter attributes of P219
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P219].ParameterList = new string[] { "0: Minimum speed", "1: previous speed", "2: 0Hz (Auto-run)", "3: Previous speed (Auto-run)" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P219].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P219].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P219].ParaNO = (int)(ParameterList_G2.P219);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P219].DefaultIndex = 1;
            // Initailize parameter attributes of P222
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P222].ParameterList = new string[] { "0: 2nd analog input", "1: Speed" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P222].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P222].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P222].ParaNO = (int)(ParameterList_G2.P222);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P222].DefaultIndex = 0;
            // Initailize parameter attributes of P223
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P223].ParameterList = new string[] { "0: Disable", "1: Enable + low braking power", "2: Enable + high braking power" ,"3: Enable + no protection" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P223].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P223].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P223].ParaNO = (int)(ParameterList_G2.P223);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P223].DefaultIndex = 0;
            // Initailize parameter attributes of P224
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P224].ParameterList = P224List_S1_S2_230[0];
            // P224 starts with the first size 1/2 230V list. Set_CorrectP224ParaList replaces it
            // once size, voltage and P109 are known.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P224].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P224].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P224].ParaNO = (int)(ParameterList_G2.P224);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P224].DefaultIndex = P224_DefaultIndex[0];
            // Initailize parameter attributes of P226
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P226].ParameterList = new string[] { "9600bps", "19200bps", "38400bps", "57600bps", "115200bps" } ;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P226].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P226].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P226].ParaNO = (int)(ParameterList_G2.P226);
            // Index 4 is the last of the five entries.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P226].DefaultIndex = 4;
            // Initailize parameter attributes of P228
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P228].ParameterList = new string[] { "0: Slave mode", "1: Master mode" };                                                                   
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P228].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P228].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P228].ParaNO = (int)(ParameterList_G2.P228);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P228].DefaultIndex = 0;
            // Initailize parameter attributes of P230
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P230].ParameterList = new string[] { "0...24V", "0...10V", "-10V...10V", "-24V...24V" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P230].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P230].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P230].ParaNO = (int)(ParameterList_G2.P230);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P230].DefaultIndex = 0;
            // Initailize parameter attributes of P233
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P233].ParameterList = new string[] { "0/24V(digital input)", "0...10V", "4...20mA", "0...20mA"};
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P233].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P233].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P233].ParaNO = (int)(ParameterList_G2.P233);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P233].DefaultIndex = 0;
            // Initailize parameter attributes of P235
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P235].ParameterList = new string[] { "0: Disable", "1: Using P2-29 preset scaling value", "2: (Slave speed x P2-29) + Bi-An input", "3: (Slave speed x P2-29) x Bi-An input" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P235].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P235].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P235].ParaNO = (int)(ParameterList_G2.P235);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P235].DefaultIndex = 0;
            // Initailize parameter attributes of P236
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P236].ParameterList = new string[] { "0...10V", "4...20mA", "10...0V", "20...4mA" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P236].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P236].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P236].ParaNO = (int)(ParameterList_G2.P236);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P236].DefaultIndex = 0;
            // Initailize parameter attributes of P238
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P238].ParameterList = new string[] { "0: Unlocked", "1: Locked" };
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P238].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P238].GroupNO = (int)(ParametersGroupe.G2)+1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P238].ParaNO = (int)(ParameterList_G2.P238);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P238].DefaultIndex = 0;
            // Initailize parameter attributes of P239
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P239].ParameterList = new string[] { "0 hour 0 minute" };
            // P239 starts with a placeholder entry that is rewritten from the drive's run-time
            // word.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P239].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P239].GroupNO = (int)(ParametersGroupe.G2) + 1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P239].ParaNO = (int)(ParameterList_G2.P239);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P239].DefaultIndex = 0;
            // Initailize parameter attributes of P240
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParameterList = PowerUnit == "kW" ? PowerRatingList_kW : PowerRatingList_HP;
            // P240's entry list follows PowerUnit, and its default is index 1. Changing it
            // triggers the largest cascade in ModifyParaSet.
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].GroupNO = (int)(ParametersGroupe.G2) + 1;
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParaNO = (int)(ParameterList_G2.P240);
            ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].DefaultIndex = 1;
        }

        /// <summary>
        /// Initialize list parameters of G3.
        /// </summary>
        private void Initialize_ListParas_G3()
        {
            // Initailize parameter attributes of P304
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P304].ParameterList = new string[] { "0: Direct", "1: Inverse" };
            // P304 is one of the parameters Judge_ChangeDrivePara_Running refuses while the drive
            // is running.
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P304].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P304].GroupNO = (int)(ParametersGroupe.G3)+1;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P304].ParaNO = (int)(ParameterList_G3.P304);
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P304].DefaultIndex = 0;
            // Initailize parameter attributes of P305
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P305].ParameterList = new string[] { "0: Digital", "1: Analog" };
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P305].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P305].GroupNO = (int)(ParametersGroupe.G3)+1;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P305].ParaNO = (int)(ParameterList_G3.P305);
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P305].DefaultIndex = 0;
            // Initailize parameter attributes of P309
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P309].ParameterList = new string[] { "0: Digital output limits", "1: Analog upper limit", "2: Analog lower limit", "3: PID output + Bipolar analog input" };
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P309].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P309].GroupNO = (int)(ParametersGroupe.G3)+1;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P309].ParaNO = (int)(ParameterList_G3.P309);
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P309].DefaultIndex = 0;
            // Initailize parameter attributes of P310
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P310].ParameterList = new string[] { "0: 2nd Analog input", "1: Bipolar analog input" } ;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P310].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P310].GroupNO = (int)(ParametersGroupe.G3)+1;
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P310].ParaNO = (int)(ParameterList_G3.P310);
            ListParameters[(int)ParametersGroupe.G3][(int)LI_G3.P310].DefaultIndex = 0;
        }

        /// <summary>
        /// Initialize list parameters of G4.
        /// </summary>
        private void Initialize_ListParas_G4()
        {
            // Initailize parameter attributes of P401
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P401].ParameterList = new string[] {"0"};
            // P401 has a single "0" entry and is listed as reserved in Para_Reserved.
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P401].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P401].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P401].ParaNO = (int)(ParameterList_G4.P401);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P401].DefaultIndex = 0;
            // Initailize parameter attributes of P402
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P402].ParameterList = new string[] { "0: Disable", "1: Enable" };
            // P402 is read-only and is the only group 4 list parameter not marked reserved.
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P402].ReadOnly = true;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P402].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P402].ParaNO = (int)(ParameterList_G4.P402);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P402].DefaultIndex = 0;
            // Initailize parameter attributes of P403
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P403].ParameterList = new string[] {"0"};
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P403].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P403].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P403].ParaNO = (int)(ParameterList_G4.P403);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P403].DefaultIndex = 0;
            // Initailize parameter attributes of P404
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P404].ParameterList = new string[] {"0"};
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P404].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P404].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P404].ParaNO = (int)(ParameterList_G4.P404);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P404].DefaultIndex = 0;
            // Initailize parameter attributes of P405
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P405].ParameterList = new string[] {"0"};
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P405].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P405].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P405].ParaNO = (int)(ParameterList_G4.P405);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P405].DefaultIndex = 0;
            // Initailize parameter attributes of P406
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P406].ParameterList = new string[] {"0"};
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P406].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P406].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P406].ParaNO = (int)(ParameterList_G4.P406);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P406].DefaultIndex = 0;
            // Initailize parameter attributes of P407
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P407].ParameterList = new string[] {"0"};
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P407].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P407].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P407].ParaNO = (int)(ParameterList_G4.P407);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P407].DefaultIndex = 0;
            // Initailize parameter attributes of P408
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P408].ParameterList = new string[] {"0"};
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P408].ReadOnly = false;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P408].GroupNO = (int)(ParametersGroupe.G4)+1;
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P408].ParaNO = (int)(ParameterList_G4.P408);
            ListParameters[(int)ParametersGroupe.G4][(int)LI_G4.P408].DefaultIndex = 0;
        }

        #endregion

        /// <summary>
        /// Get power rating text showed on arcKeypad.
        /// </summary>
        /// <returns>power rating text</returns>
        public override string Get_PowerRatingText()
        {
            // CurrentIndex selects from whichever rating list (kW or HP) P240 currently holds, so
            // the text matches the active unit.
            int CurrentIndex = ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex;
            return ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].ParameterList[CurrentIndex];
        }

        /// <summary>
        /// Extended access is granted when P114 equals P237 or equals
        /// ParaDoc_Drive.COMMONACCESSCODE. With the defaults, P114 = 0 and P237 = 101, so the first
        /// test fails. Both values must be whole-number text.
        /// </summary>
        public override Boolean Judge_ExtendParaAcc()
        {
            int p114 = Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P114));
            int p237 = Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P237));
            if (p114 == p237 || p114 == ParaDoc_Drive.COMMONACCESSCODE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Create ListViewItems to fill ListView based on defined groupNO
        /// </summary>
        /// <param name="GroupNO">GroupNO of ParaSetForm</param>
        /// <returns>ListViewItem list</returns>
        public override ListViewItem[] ListView_ParameterSet_CreateItems(int GroupNO)
        {
            // Loading rows based on group number.
            // Group number is GroupNO - 1
            int realGroupNO = GroupNO - 1;
            // Define ListViewItem array
            ListViewItem[] itemArray = new ListViewItem[NUMBER_PARAS[realGroupNO]];
            // Load items one by one
            for (int iItem = 0; iItem < itemArray.Length; iItem++)
            {
                // Definition of the ParaIndex
                int ParaIndex = -1;
                // Definition of the ParameterNO
                int ParaNO;
                // fill the first column
                //Judge range or list
                bool ParaType_Range = Get_ParaIndex(GroupNO, iItem + 1, ref ParaIndex);
                // Get_ParaIndex covers every row from 1 to NUMBER_PARAS in each of the four
                // groups, so ParaIndex is always set here.
                if (ParaType_Range)
                {
                    ParaNO = ReadRangePara_ParaNO(realGroupNO, ParaIndex);
                }
                else
                {
                    ParaNO = ReadListPara_ParaNO(realGroupNO, ParaIndex);
                }

                // The first column shows the parameter number with two digits, so 5 becomes "05".
                itemArray[iItem] = new ListViewItem(String.Format("{0:D2}", ParaNO));
                // add null strings to N\A P1131-P1134, P212L, P214L
                switch (GroupNO)
                {
                    //For Group 1
                    case (int)ParametersGroupe.G1 + 1:
                         // The trip-log digit rows get a blank number so they read as continuation
                         // rows under P1130.
                         switch (ParaNO)
                        {
                            case (int)ParameterList_G1.P1131:
                            case (int)ParameterList_G1.P1132:
                            case (int)ParameterList_G1.P1133:
                            case (int)ParameterList_G1.P1134:
                                // add null strings to N\A, 
                                itemArray[iItem].Text = "";
                                break;
                        }
                    break;
                    // For Group2
                    case (int)ParametersGroupe.G2 + 1:
                        // The low rows P121 and P141 are blanked the same way, leaving them under
                        // their high-part rows.
                        switch (ParaNO)
                            {
                                case (int)ParameterRange_G2.P121:
                                case (int)ParameterRange_G2.P141:
                                    // add null strings to N\A, 
                                    itemArray[iItem].Text = "";
                                    break;
                            }
                        break;
                    }

                // The second column
                if (ParaType_Range)
                {   // range parameter
                    // Value and unit are joined as text, for example "50.0" followed by the Hz
                    // unit. A null unit adds nothing, because C# string concatenation treats null
                    // as empty.
                    itemArray[iItem].SubItems.Add(ReadRangePara_Current_DV(GroupNO - 1, ParaIndex) + ReadRangePara_Unit(GroupNO - 1, ParaIndex));
                }
                else
                {   // list parameter
                    itemArray[iItem].SubItems.Add(ReadListPara_CurrentSelection(GroupNO - 1, ParaIndex));
                }

                // The third column
                itemArray[iItem].SubItems.Add(ReadShortDescription(GroupNO - 1, iItem));

                // The fourth column
                if (ParaType_Range)
                {   //Compare current range parameter value with default value
                    // The "*" mark compares display strings, so "50" and "50.0" would count as
                    // different.
                    if (ReadRangePara_Current_DV(realGroupNO, ParaIndex) == ReadRangePara_Default_DV(realGroupNO, ParaIndex))
                    {
                        itemArray[iItem].SubItems.Add(" ");
                    }
                    else
                    {
                        itemArray[iItem].SubItems.Add("*");
                    }
                }
                else
                {   //compare current list parameter value with default value
                    // List parameters compare the selected entry text with the default entry text,
                    // not the indexes.
                    if (ReadListPara_CurrentSelection(realGroupNO, ParaIndex) == ReadListPara_DefaultSelection(realGroupNO, ParaIndex))
                    {
                        itemArray[iItem].SubItems.Add(" ");
                    }
                    else
                    {
                        itemArray[iItem].SubItems.Add("*");
                    }
                }
            }
            // The array holds one item per parameter of the group, four columns each.
            return itemArray;
        }

        /// <summary>
        /// Get parameter index by row number.
        /// </summary>
        /// <param name="GroupNO">Group number of the parameter</param>
        /// <param name="RowNO">Row number of the parameter</param>
        /// <param name="ParaIndex">the parameter Index</param>
        /// <returns>true-range para</returns>
        public override Boolean Get_ParaIndex(int GroupNO, int RowNO, ref int ParaIndex)
        {
            // The result defaults to a range parameter. A row without a case would keep the
            // caller's ParaIndex, but every row from 1 to the group's count is covered.
            Boolean ParaType_Range = true;
            switch (GroupNO)
            {
                // In group 1 the row equals the parameter's last two digits, except rows 13 to 17
                // for P1130 to P1134 and row 18 for P114.
                case 1:
                    switch (RowNO)
                    {
                        case 1:  //RangePara, P101
                            ParaIndex = 0;
                            ParaType_Range = true;
                            break;
                        case 2:  //RangePara, P102
                            ParaIndex = 1;
                            ParaType_Range = true;
                            break;
                        case 3:  //RangePara, P103
                            ParaIndex = 2;
                            ParaType_Range = true;
                            break;
                        case 4:  //RangePara, P104
                            ParaIndex = 3;
                            ParaType_Range = true;
                            break;
                        case 7:  //RangePara, P107
                            ParaIndex = 4;
                            ParaType_Range = true;
                            break;
                        case 8:  //RangePara, P108
                            ParaIndex = 5;
                            ParaType_Range = true;
                            break;
                        case 9:  //RangePara, P109
                            ParaIndex = 6;
                            ParaType_Range = true;
                            break;
                        case 10:  //RangePara, P110
                            ParaIndex = 7;
                            ParaType_Range = true;
                            break;
                        case 11:  //RangePara, P111
                            ParaIndex = 8;
                            ParaType_Range = true;
                            break;
                        case 18:  //RangePara, P114
                            ParaIndex = 9;
                            ParaType_Range = true;
                            break;
                        case 5:  //ListPara, P105
                            ParaIndex = 0;
                            ParaType_Range = false;
                            break;
                        case 6:  //ListPara, P106
                            ParaIndex = 1;
                            ParaType_Range = false;
                            break;
                        case 12:  //ListPara, P112
                            ParaIndex = 2;
                            ParaType_Range = false;
                            break;
                        case 13:  //ListPara, P1130
                            ParaIndex = 3;
                            ParaType_Range = false;
                            break;
                        case 14:  //ListPara, P1131
                            ParaIndex = 4;
                            ParaType_Range = false;
                            break;
                        case 15:  //ListPara, P1132
                            ParaIndex = 5;
                            ParaType_Range = false;
                            break;
                        case 16:  //ListPara, P1133
                            ParaIndex = 6;
                            ParaType_Range = false;
                            break;
                        case 17:  //ListPara, P1134
                            ParaIndex = 7;
                            ParaType_Range = false;
                            break;
                    }
                    break;
                // In group 2 the rows follow the numbers up to P212H at row 12. Then row 13 is
                // P212L, 14 P213, 15 P214H and 16 P214L. From P215 on, row = number + 2, so P240
                // is row 42.
                case 2:
                    switch (RowNO)
                    {
                        case 1:  //RangePara, P201
                            ParaIndex = 0;
                            ParaType_Range = true;
                            break;
                        case 2:  //RangePara, P202
                            ParaIndex = 1;
                            ParaType_Range = true;
                            break;
                        case 3:  //RangePara, P203
                            ParaIndex = 2;
                            ParaType_Range = true;
                            break;
                        case 4:  //RangePara, P204
                            ParaIndex = 3;
                            ParaType_Range = true;
                            break;
                        case 5:  //RangePara, P205
                            ParaIndex = 4;
                            ParaType_Range = true;
                            break;
                        case 6:  //RangePara, P206
                            ParaIndex = 5;
                            ParaType_Range = true;
                            break;
                        case 7:  //RangePara, P207
                            ParaIndex = 6;
                            ParaType_Range = true;
                            break;
                        case 8:  //RangePara, P208
                            ParaIndex = 7;
                            ParaType_Range = true;
                            break;
                        case 9:  //RangePara, P209
                            ParaIndex = 8;
                            ParaType_Range = true;
                            break;
                        case 10:  //RangePara, P210
                            ParaIndex = 9;
                            ParaType_Range = true;
                            break;
                        case 12:  //RangePara, P212H
                            ParaIndex = 10;
                            ParaType_Range = true;
                            break;
                        case 13:  //RangePara, P212L
                            // Position 23 is where RI_G2 places P212L, after P237.
                            ParaIndex = 23;
                            ParaType_Range = true;
                            break;
                        case 15:  //RangePara, P214H
                            ParaIndex = 11;
                            ParaType_Range = true;
                            break;
                        case 16:  //RangePara, P214L
                            // Position 22 is where RI_G2 places P214L.
                            ParaIndex = 22;
                            ParaType_Range = true;
                            break;
                        case 18:  //RangePara, P216
                            ParaIndex = 12;
                            ParaType_Range = true;
                            break;
                        case 22:  //RangePara, P220
                            ParaIndex = 13;
                            ParaType_Range = true;
                            break;
                        case 23:  //RangePara, P221
                            ParaIndex = 14;
                            ParaType_Range = true;
                            break;
                        case 27:  //RangePara, P225
                            ParaIndex = 15;
                            ParaType_Range = true;
                            break;
                        case 29:  //RangePara, P227
                            ParaIndex = 16;
                            ParaType_Range = true;
                            break;
                        case 31:  //RangePara, P229
                            ParaIndex = 17;
                            ParaType_Range = true;
                            break;
                        case 33:  //RangePara, P231
                            ParaIndex = 18;
                            ParaType_Range = true;
                            break;
                        case 34:  //RangePara, P232
                            ParaIndex = 19;
                            ParaType_Range = true;
                            break;
                        case 36:  //RangePara, P234
                            ParaIndex = 20;
                            ParaType_Range = true;
                            break;
                        case 39:  //RangePara, P237
                            ParaIndex = 21;
                            ParaType_Range = true;
                            break;
                        case 11:  //ListPara, P211
                            ParaIndex = 0;
                            ParaType_Range = false;
                            break;
                        case 14:  //ListPara, P213
                            ParaIndex = 1;
                            ParaType_Range = false;
                            break;
                        case 17:  //ListPara, P215
                            ParaIndex = 2;
                            ParaType_Range = false;
                            break;
                        case 19:  //ListPara, P217
                            ParaIndex = 3;
                            ParaType_Range = false;
                            break;
                        case 20:  //ListPara, P218
                            ParaIndex = 4;
                            ParaType_Range = false;
                            break;
                        case 21:  //ListPara, P219
                            ParaIndex = 5;
                            ParaType_Range = false;
                            break;
                        case 24:  //ListPara, P222
                            ParaIndex = 6;
                            ParaType_Range = false;
                            break;
                        case 25:  //ListPara, P223
                            ParaIndex = 7;
                            ParaType_Range = false;
                            break;
                        case 26:  //ListPara, P224
                            ParaIndex = 8;
                            ParaType_Range = false;
                            break;
                        case 28:  //ListPara, P226
                            ParaIndex = 9;
                            ParaType_Range = false;
                            break;
                        case 30:  //ListPara, P228
                            ParaIndex = 10;
                            ParaType_Range = false;
                            break;
                        case 32:  //ListPara, P230
                            ParaIndex = 11;
                            ParaType_Range = false;
                            break;
                        case 35:  //ListPara, P233
                            ParaIndex = 12;
                            ParaType_Range = false;
                            break;
                        case 37:  //ListPara, P235
                            ParaIndex = 13;
                            ParaType_Range = false;
                            break;
                        case 38:  //ListPara, P236
                            ParaIndex = 14;
                            ParaType_Range = false;
                            break;
                        case 40:  //ListPara, P238
                            ParaIndex = 15;
                            ParaType_Range = false;
                            break;
                        case 41:  //ListPara, P239
                            ParaIndex = 16;
                            ParaType_Range = false;
                            break;
                        case 42:  //ListPara, P240
                            ParaIndex = 17;
                            ParaType_Range = false;
                            break;
                    }
                    break;
                // In group 3 the row equals the parameter's last digit.
                case 3:
                    switch (RowNO)
                    {
                        case 1:  //RangePara, P301
                            ParaIndex = 0;
                            ParaType_Range = true;
                            break;
                        case 2:  //RangePara, P302
                            ParaIndex = 1;
                            ParaType_Range = true;
                            break;
                        case 3:  //RangePara, P303
                            ParaIndex = 2;
                            ParaType_Range = true;
                            break;
                        case 6:  //RangePara, P306
                            ParaIndex = 3;
                            ParaType_Range = true;
                            break;
                        case 7:  //RangePara, P307
                            ParaIndex = 4;
                            ParaType_Range = true;
                            break;
                        case 8:  //RangePara, P308
                            ParaIndex = 5;
                            ParaType_Range = true;
                            break;
                        case 4:  //ListPara, P304
                            ParaIndex = 0;
                            ParaType_Range = false;
                            break;
                        case 5:  //ListPara, P305
                            ParaIndex = 1;
                            ParaType_Range = false;
                            break;
                        case 9:  //ListPara, P309
                            ParaIndex = 2;
                            ParaType_Range = false;
                            break;
                        case 10:  //ListPara, P310
                            ParaIndex = 3;
                            ParaType_Range = false;
                            break;
                    }
                    break;
                // In group 4 the list parameters fill rows 1 to 8 and the two range parameters
                // rows 9 and 10.
                case 4:
                    switch (RowNO)
                    {
                        case 9:  //RangePara, P409
                            ParaIndex = 0;
                            ParaType_Range = true;
                            break;
                        case 10:  //RangePara, P410
                            ParaIndex = 1;
                            ParaType_Range = true;
                            break;
                        case 1:  //ListPara, P401
                            ParaIndex = 0;
                            ParaType_Range = false;
                            break;
                        case 2:  //ListPara, P402
                            ParaIndex = 1;
                            ParaType_Range = false;
                            break;
                        case 3:  //ListPara, P403
                            ParaIndex = 2;
                            ParaType_Range = false;
                            break;
                        case 4:  //ListPara, P404
                            ParaIndex = 3;
                            ParaType_Range = false;
                            break;
                        case 5:  //ListPara, P405
                            ParaIndex = 4;
                            ParaType_Range = false;
                            break;
                        case 6:  //ListPara, P406
                            ParaIndex = 5;
                            ParaType_Range = false;
                            break;
                        case 7:  //ListPara, P407
                            ParaIndex = 6;
                            ParaType_Range = false;
                            break;
                        case 8:  //ListPara, P408
                            ParaIndex = 7;
                            ParaType_Range = false;
                            break;
                    }
                    break;
            }
            return ParaType_Range;
        }

        /// <summary>
        /// Get present speed from arcKeypad.
        /// </summary>
        /// <returns>The value of the present speed</returns>
        public override String Read_P110_Current()
        {
            // This returns P110's raw display text, not a number. "0" means speeds are shown in
            // Hz.
            return RangeParameters[(int)ParametersGroupe.G1][(int)RI_G1.P110].CurrentValue;
        }

        /// <summary>
        /// Display short description in c form.
        /// </summary>
        /// <param name="groupNO">Parameter group number</param>
        /// <param name="paraNO">Parameter NO</param>
        /// <param name="groupIndex">Parameter group index</param>
        /// <param name="descriptionIndex">Description index</param>
        /// <returns>The short description.</returns>
        public override string Display_RangePara_EditForm_ShortDescription(int groupNO, int paraNO, int groupIndex, int descriptionIndex)
        {
            // Show description
            string print = "P" + groupNO.ToString() + "-";
            // The result reads, for example, "P1-01 " followed by the description; the description
            // is prefixed with a space.
            string shortDescription = " " + ReadShortDescription(groupIndex, descriptionIndex);
            if (groupNO == 2)
            {
                // In group 2 the low rows print as "12L" and "14L" and their high parts as "12H"
                // and "14H", instead of their stored numbers.
                switch (paraNO)
                {
                    case (int)ParameterRange_G2.P121:
                        print = print + string.Format("{0:D2}", 12) + "L";
                        break;
                    case (int)ParameterRange_G2.P212H:
                        print = print + string.Format("{0:D2}", 12) + "H";
                        break;
                    case (int)ParameterRange_G2.P141:
                        print = print + string.Format("{0:D2}", 14) + "L";
                        break;
                    case (int)ParameterRange_G2.P214H:
                        print = print + string.Format("{0:D2}", 14) + "H";
                        break;
                    default:
                        print = print + string.Format("{0:D2}", paraNO);
                        break;
                }
            }
            else
            {
                print = print + string.Format("{0:D2}", paraNO);
            }
            return print + shortDescription;
        }

        #region Data of update RangeParas's DV
        /// <summary>
        /// Update current value of range parameter.
        /// </summary>
        /// <param name="GroupIndex">Group index of the parameter</param>
        /// <param name="ParaIndex">Index of the parameter</param>
        private void Convert_Edit_String(int GroupIndex, int ParaIndex)
        {
            // All four display strings are read, reformatted to each parameter's precision, and
            // written back together at the end. The maximum and minimum are written back even when
            // they were not changed.
            string _CurrentValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
            string _MaxValue = ReadRangePara_Max_DV(GroupIndex, ParaIndex);
            string _MinValue = ReadRangePara_Min_DV(GroupIndex, ParaIndex);
            string _Unit = ReadRangePara_Unit(GroupIndex, ParaIndex);
            //Change display precision for certain parameters: unit is "Hz" => display precision is 0.1. Unit is "rpm" => display precision is 1
            switch (GroupIndex)
            {
                    // Group 1
                case 0:
                    switch (ParaIndex)
                    {
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:                        
                        case (int)RI_G1.P111:
                            // In Hz, values keep one decimal unless their magnitude is 1000 or
                            // more: "50" becomes "50.0" and "1200.4" becomes "1200". In rpm only
                            // the current value is rounded to a whole number, so "1499.6" becomes
                            // "1500".
                            if (ParaDoc_Drive.HZ == _Unit)
                            {   //If unit is "Hz", display precision is 0.1
                                if (float.Parse(_CurrentValue, MainForm.us.NumberFormat) >= 1000.0f || float.Parse(_CurrentValue, MainForm.us.NumberFormat) <= -1000.0f)
                                {
                                    _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                                }
                                else
                                {
                                    _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                                }
                                if (float.Parse(_MaxValue, MainForm.us.NumberFormat) >= 1000.0f || float.Parse(_MaxValue, MainForm.us.NumberFormat) <= -1000.0f)
                                {
                                    _MaxValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_MaxValue, MainForm.us.NumberFormat));
                                }
                                else
                                {
                                    _MaxValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_MaxValue, MainForm.us.NumberFormat));
                                }
                                if (float.Parse(_MinValue, MainForm.us.NumberFormat) >= 1000.0f || float.Parse(_MinValue, MainForm.us.NumberFormat) <= -1000.0f)
                                {
                                    _MinValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_MinValue, MainForm.us.NumberFormat));
                                }
                                else
                                {
                                    _MinValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_MinValue, MainForm.us.NumberFormat));
                                }
                            }
                            else //If unit is "rpm", display precision is 0
                            {
                                _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            }
                            break;
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:
                            // The value is first rounded to one decimal, then shortened to a whole
                            // number if it is 10 or more. "3" becomes "3.0", "12.34" becomes "12",
                            // and "9.96" first becomes "10.0" and then "10".
                            _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            if (float.Parse(_CurrentValue, MainForm.us.NumberFormat) < 10.0f)
                            {
                                _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            }   
                            break;
                        // P108 always shows one decimal, so "4" becomes "4.0".
                        case (int)RI_G1.P108:
                            _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                        default:                            
                             // Whole-number parameters such as P109 and P110 are rounded here.
                             // Later integer conversions of their text rely on this.
                             _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                    // Group 2
                case 1:
                    switch (ParaIndex)
                    {
                        case (int)RI_G2.P202:
                        case (int)RI_G2.P203:
                        case (int)RI_G2.P204:
                        case (int)RI_G2.P205:
                        case (int)RI_G2.P206:
                        case (int)RI_G2.P207:
                        case (int)RI_G2.P208:
                        case (int)RI_G2.P209:
                        case (int)RI_G2.P210:
                            // Group 2 speed presets get the same Hz/rpm precision rules as P101.
                            if(ParaDoc_Drive.HZ == _Unit) 
                            {//If unit is "Hz", display precision is 0.1
                                if (float.Parse(_CurrentValue, MainForm.us.NumberFormat) >= 1000.0f || float.Parse(_CurrentValue, MainForm.us.NumberFormat) <= -1000.0f)
                                {
                                    _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                                }
                                else
                                {
                                    _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                                }
                                if (float.Parse(_MaxValue, MainForm.us.NumberFormat) >= 1000.0f || float.Parse(_MaxValue, MainForm.us.NumberFormat) <= -1000.0f)
                                {
                                    _MaxValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_MaxValue, MainForm.us.NumberFormat));
                                }
                                else
                                {
                                    _MaxValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_MaxValue, MainForm.us.NumberFormat));
                                }
                                if (float.Parse(_MinValue, MainForm.us.NumberFormat) >= 1000.0f || float.Parse(_MinValue, MainForm.us.NumberFormat) <= -1000.0f)
                                {
                                    _MinValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_MinValue, MainForm.us.NumberFormat));
                                }
                                else
                                {
                                    _MinValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_MinValue, MainForm.us.NumberFormat));
                                }
                            }
                            else //If unit is "rpm", display precision is 0
                            {
                                _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            }
                            break;
                        case (int)RI_G2.P225:
                             // P225 follows the same two-step rule as P103 and P104.
                             _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                             if (float.Parse(_CurrentValue, MainForm.us.NumberFormat) < 10.0f)
                             {
                                 _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                             }
                             else
                             {
                                 _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                             }  
                            break;
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231: 
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                             _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                             break;
                        case (int)RI_G2.P221:
                            // P221 always shows three decimals, so "0.5" becomes "0.500".
                            _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                        default:                            
                             _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                    // Group 3
                case 2:
                    switch (ParaIndex)
                    {
                        case (int)RI_G3.P301:
                        case (int)RI_G3.P302:
                        case (int)RI_G3.P306:
                            _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G3.P303:
                            // P303 always shows two decimals, so "0.5" becomes "0.50".
                            _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F2}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                        default:                            
                             _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                    // Group 4
                case 3:
                    switch (ParaIndex)
                    {
                        // Parameter P409
                        case (int)RI_G4.P409:
                            // P409's current and maximum use one decimal below 1000. Its minimum
                            // is not reformatted.
                            if (float.Parse(_CurrentValue, MainForm.us.NumberFormat) >= 1000.0f)
                            {
                                _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            }
                            if (float.Parse(_MaxValue, MainForm.us.NumberFormat) >= 1000.0f)
                            {
                                _MaxValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_MaxValue, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                _MaxValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(_MaxValue, MainForm.us.NumberFormat));
                            }
                            break;
                            // Other parameters
                        default:
                            _CurrentValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(_CurrentValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
            }
            // All three values are written back, even when only the current value changed.
            WriteRangePara_Current_DV(GroupIndex, ParaIndex, _CurrentValue);
            WriteRangePara_Max_DV(GroupIndex, ParaIndex, _MaxValue);
            WriteRangePara_Min_DV(GroupIndex, ParaIndex, _MinValue);
        }
        #endregion

        #region Modify ParaDoc when changing RangePara and ListPara CAN'T BE ReadOnly
        /// <summary>
        /// Modify parameter set when some current values of parameters are changed.
        /// </summary>
        /// <param name="GroupIndex">Group index of the parameter</param>
        /// <param name="ParaIndex">Index of the parameter</param>
        /// <param name="RangeParaType">true - parameter type is range</param>
        public override void ModifyParaSet(int GroupIndex, int ParaIndex, Boolean RangeParaType)
        {
            string pValue = "";
            #region RangePara
            // The edited value is normalised first, so pValue and the recursive calls below see
            // formatted text.
            if (RangeParaType)
            {
                // Update current value of range parameter.
                Convert_Edit_String(GroupIndex, ParaIndex);
                // Assign current value.
                pValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
                // Modify associated params according to current modified parameter
                switch (GroupIndex)
                {
                    // Group 1
                    case (int)ParametersGroupe.G1:
                        switch (ParaIndex)
                        {
                            // P101's value becomes the maximum for P102, P111 and P202 to P210,
                            // and currents above it are lowered. P111 and P202 to P208 then get
                            // minimum = "-" + maximum, and currents below that are raised. For
                            // example, "40.0" lowers P111 from 50.0 to 40.0 with a minimum of
                            // "-40.0".
                            case (int)RI_G1.P101:
                                // Change maximum value of P102
                                WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P102, pValue);
                                // Change maximum value of P111
                                WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P111, pValue);
                                // If old value of P111 exceeds its maximum
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P111), MainForm.us.NumberFormat) > float.Parse(pValue, MainForm.us.NumberFormat))
                                {
                                    // Change value of P111
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P111, pValue);
                                }

                                // This loop relies on P202 to P210 being consecutive in RI_G2.
                                for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                {
                                    // Change maximum speed commands
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G2, index, pValue);
                                    // If old speed commands exceed new maximum speed limit
                                    if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G2, index), MainForm.us.NumberFormat) > float.Parse(pValue, MainForm.us.NumberFormat))
                                    {
                                        WriteRangePara_Current_DV((int)ParametersGroupe.G2, index, pValue);
                                    }
                                }

                                // Minimum of P111 is equal to -maximum of P111
                                WriteRangePara_Min_DV((int)ParametersGroupe.G1, (int)RI_G1.P111, "-" + ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P111));
                                // If the current value of P111 is less than its minimum
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P111), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV((int)ParametersGroupe.G1, (int)RI_G1.P111), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P111, ReadRangePara_Min_DV((int)ParametersGroupe.G1, (int)RI_G1.P111));
                                }

                                // For speed commands P202 to P208
                                for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P208; ++index)
                                {
                                    // Minimum is equal to -maximum
                                    WriteRangePara_Min_DV((int)ParametersGroupe.G2, index, "-" + ReadRangePara_Max_DV((int)ParametersGroupe.G2, index));
                                    // If the current value is less than the minimum
                                    if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G2, index), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV((int)ParametersGroupe.G2, index), MainForm.us.NumberFormat))
                                    {
                                        WriteRangePara_Current_DV((int)ParametersGroupe.G2, index, ReadRangePara_Min_DV((int)ParametersGroupe.G2, index));
                                    }
                                }
                                break;
                            // P102's value becomes the minimum for P101 and P209. P209 is raised
                            // to it unless P209 is 0, which Check_InputValueRange also accepts as
                            // a valid out-of-range value.
                            case (int)RI_G1.P102:
                                // Change minimum value of P101
                                WriteRangePara_Min_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, pValue);
                                // Change minimum value of P209
                                WriteRangePara_Min_DV((int)ParametersGroupe.G2, (int)RI_G2.P209, pValue);
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P209), MainForm.us.NumberFormat) < float.Parse(pValue, MainForm.us.NumberFormat) && float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P209), MainForm.us.NumberFormat) != 0)
                                {
                                    // Assign the current value of P209
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P209, pValue);
                                }
                                break;
                            // P107 sets P410's maximum. The recursive call only zeroes P410 when
                            // P409 is 0.
                            case (int)RI_G1.P107:
                                // Change maximum value of P410
                                WriteRangePara_Max_DV((int)ParametersGroupe.G4, (int)RI_G4.P410, pValue);
                                ModifyParaSet((int)ParametersGroupe.G4, (int)RI_G4.P410, true);
                                break;
                            // P109 cascades in a fixed order. P110 is reset to "0" first, so the
                            // speed parameters return to Hz before P101, P102 and P111 receive Hz
                            // values derived from P109. P109's text is whole-number (F0) text, so
                            // Convert.ToInt32 is valid here.
                            case (int)RI_G1.P109:
                                // Reset P110
                                WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P110, "0");
                                ModifyParaSet((int)ParametersGroupe.G1, (int)RI_G1.P110, true);
                                // Change range of P110
                                if (Convert.ToInt32(pValue) * 60 < 7200)
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(pValue) * 60));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P110, "7200");
                                }
                                WriteRangePara_Min_DV((int)ParametersGroupe.G1, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(pValue) * 60 / 10));
                                // Change P101
                                WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, pValue);
                                // P101's maximum is P109 × 5 unless P109's own maximum is lower.
                                // With P109 = 50 and a maximum of 120 it becomes 120; with "Auto"
                                // at 32 kHz (maximum 2000) it becomes 250.
                                if (Convert.ToInt32(pValue) * 5 < Convert.ToInt32(ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)))
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(pValue) * 5));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109));
                                }
                                // P101 then cascades to P102, P111 and the presets. P102 is reset
                                // afterwards so its own handler sees the new P101.
                                ModifyParaSet((int)ParametersGroupe.G1, (int)RI_G1.P101, true);
                                // Reset P102
                                WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P102, "0");
                                ModifyParaSet((int)ParametersGroupe.G1, (int)RI_G1.P102, true);
                                // Change P111
                                WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P111, pValue);
                                // P111 is only reformatted; its handler is not run.
                                Convert_Edit_String((int)ParametersGroupe.G1, (int)RI_G1.P111);
                                // Set P22.4 parameter list correctly.
                                Set_CorrectP224ParaList(Convert.ToInt32(pValue), false);
                                // Change maximum value of P409
                                WriteRangePara_Max_DV((int)ParametersGroupe.G4, (int)RI_G4.P409, pValue);
                                // P409's maximum follows P109 and its current value is lowered if
                                // needed. The recursive call then rescales P410.
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G4, (int)RI_G4.P409), MainForm.us.NumberFormat) > float.Parse(pValue, MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G4, (int)RI_G4.P409, pValue);
                                }
                                Convert_Edit_String((int)ParametersGroupe.G4, (int)RI_G4.P409);
                                ModifyParaSet((int)ParametersGroupe.G4, (int)RI_G4.P409, true);
                                break;
                            case (int)RI_G1.P110:
                                // A P110 of 0 switches back to Hz. The stored PFactor is still the
                                // one that produced the rpm values, so converting with it restores
                                // the Hz figures.
                                if (Convert.ToInt32(pValue) == 0)
                                {
                                    // Change the speed parameters from "rpm" to "Hz"
                                    if (ParaDoc_Drive.RPM == ReadRangePara_Unit((int)ParametersGroupe.G1, (int)RI_G1.P101))
                                    {
                                        Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P101, PFactor);
                                        Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P102, PFactor);
                                        Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P111, PFactor);
                                        for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                        {
                                            Convert_rpm_Hz((int)ParametersGroupe.G2, index, PFactor);
                                        }
                                        // Units are written after converting, and the text is then
                                        // reformatted to Hz precision.
                                        WriteRangePara_ParameterUnit((int)ParametersGroupe.G1, (int)RI_G1.P101, ParaDoc_Drive.HZ);
                                        WriteRangePara_ParameterUnit((int)ParametersGroupe.G1, (int)RI_G1.P102, ParaDoc_Drive.HZ);
                                        WriteRangePara_ParameterUnit((int)ParametersGroupe.G1, (int)RI_G1.P111, ParaDoc_Drive.HZ);
                                        for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                        {
                                            WriteRangePara_ParameterUnit((int)ParametersGroupe.G2, index, ParaDoc_Drive.HZ);
                                        }
                                        Convert_Edit_String((int)ParametersGroupe.G1, (int)RI_G1.P101);
                                        Convert_Edit_String((int)ParametersGroupe.G1, (int)RI_G1.P102);
                                        Convert_Edit_String((int)ParametersGroupe.G1, (int)RI_G1.P111);
                                        for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                        {
                                            Convert_Edit_String((int)ParametersGroupe.G2, index);
                                        }
                                    }
                                }
                                else
                                {
                                    int Sfactor = 0;
                                    // Keep the previous PFactor
                                    int oldPFactor = PFactor;
                                    Get_S_P_Factor(ref Sfactor);
                                    // Values still in Hz are converted with the new PFactor.
                                    // Values already in rpm are taken back to Hz with the old
                                    // factor and then forward with the new one.
                                    if (ParaDoc_Drive.HZ == ReadRangePara_Unit((int)ParametersGroupe.G1, (int)RI_G1.P101))
                                    {
                                        // Change the speed parameters from "Hz" to "rpm"
                                        Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P101, PFactor);
                                        Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P102, PFactor);
                                        Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P111, PFactor);
                                        for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                        {
                                            Convert_Hz_rpm((int)ParametersGroupe.G2, index, PFactor);
                                        }
                                        WriteRangePara_ParameterUnit((int)ParametersGroupe.G1, (int)RI_G1.P101, ParaDoc_Drive.RPM);
                                        WriteRangePara_ParameterUnit((int)ParametersGroupe.G1, (int)RI_G1.P102, ParaDoc_Drive.RPM);
                                        WriteRangePara_ParameterUnit((int)ParametersGroupe.G1, (int)RI_G1.P111, ParaDoc_Drive.RPM);
                                        for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                        {
                                            WriteRangePara_ParameterUnit((int)ParametersGroupe.G2, index, ParaDoc_Drive.RPM);
                                        }
                                    }
                                    else
                                    {
                                        // Recalculate the "rpm" values with the new PFactor
                                        Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P101, oldPFactor);
                                        Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P101, PFactor);
                                        Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P102, oldPFactor);
                                        Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P102, PFactor);
                                        Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P111, oldPFactor);
                                        Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P111, PFactor);
                                        for (int index = (int)RI_G2.P202; index <= (int)RI_G2.P210; ++index)
                                        {
                                            Convert_rpm_Hz((int)ParametersGroupe.G2, index, oldPFactor);
                                            Convert_Hz_rpm((int)ParametersGroupe.G2, index, PFactor);
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    // Group 2
                    case (int)ParametersGroupe.G2:
                        switch (ParaIndex)
                        {
                            // P212H's value becomes P212L's maximum, and P212L is lowered if it
                            // now exceeds it.
                            case (int)RI_G2.P212H:
                                // Change the maximum value of P212L
                                WriteRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P212L, pValue);
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P212L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P212L), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P212L, ReadRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P212L));
                                }
                                break;
                            case (int)RI_G2.P214H:
                                // Change the maximum value of P214L
                                WriteRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P214L, pValue);
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P214L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P214L), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P214L, ReadRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P214L));
                                }
                                break;
                        }
                        break;
                    // Group 3
                    case (int)ParametersGroupe.G3:
                        switch (ParaIndex)
                        {
                            // P307's value becomes P308's maximum. Both must hold whole-number
                            // text for Convert.ToInt32.
                            case (int)RI_G3.P307:
                                // Change the maximum value of P308
                                WriteRangePara_Max_DV((int)ParametersGroupe.G3, (int)RI_G3.P308, pValue);
                                if (Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G3, (int)RI_G3.P308)) > Convert.ToInt32(ReadRangePara_Max_DV((int)ParametersGroupe.G3, (int)RI_G3.P308)))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G3, (int)RI_G3.P308, ReadRangePara_Max_DV((int)ParametersGroupe.G3, (int)RI_G3.P308));
                                }
                                break;
                            // P308's value becomes P307's minimum, so P307 is raised if it is
                            // lower.
                            case (int)RI_G3.P308:
                                // Change the minimum value of P307
                                WriteRangePara_Min_DV((int)ParametersGroupe.G3, (int)RI_G3.P307, pValue);
                                if (Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G3, (int)RI_G3.P307)) < Convert.ToInt32(ReadRangePara_Min_DV((int)ParametersGroupe.G3, (int)RI_G3.P307)))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G3, (int)RI_G3.P307, ReadRangePara_Min_DV((int)ParametersGroupe.G3, (int)RI_G3.P307));
                                }
                                break;
                        }
                        break;
                    // Group 4
                    case (int)ParametersGroupe.G4:
                        switch (ParaIndex)
                        {
                            case (int)RI_G4.P409:
                                // Change the value of P410 proportionally
                                WriteRangePara_Current_DV((int)ParametersGroupe.G4, (int)RI_G4.P410, System.Convert.ToString((int)((double.Parse(pValue, MainForm.us.NumberFormat) / double.Parse(ReadRangePara_Max_DV((int)ParametersGroupe.G4, (int)RI_G4.P409), MainForm.us.NumberFormat)) * Convert.ToInt32(ReadRangePara_Max_DV((int)ParametersGroupe.G4, (int)RI_G4.P410)))));
                                break;
                            case (int)RI_G4.P410:
                                // P410 is forced to "0" whenever P409 is 0; otherwise its value
                                // stays as it is.
                                if (0 == double.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G4, (int)RI_G4.P409), MainForm.us.NumberFormat))
                                {
                                    // P410 is 0 when P409 is 0
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G4, (int)RI_G4.P410, "0");
                                }
                                break;
                        }
                        break;
                }
            }
            #endregion
            #region ListPara
            else
            {
                // For list parameters pValue is the selected entry text, not the index.
                pValue = ReadListPara_CurrentSelection(GroupIndex, ParaIndex);
                switch (GroupIndex)
                {
                    // Group 2
                    case (int)ParametersGroupe.G2:
                        switch (ParaIndex)
                        {
                            case (int)LI_G2.P211:
                                // Entries 4 and 6 set P212H's maximum to 100 and entry 5 to 200;
                                // others keep it. P212H is then reset to 100 and its handler
                                // updates P212L.
                                switch (ReadListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P211))
                                {
                                    case 4:
                                    case 6:
                                        WriteRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P212H, "100");
                                        break;
                                    case 5:
                                        WriteRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P212H, "200");
                                        break;
                                }
                                WriteRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P212H, "100");
                                ModifyParaSet((int)ParametersGroupe.G2, (int)RI_G2.P212H, true);
                                break;
                            case (int)LI_G2.P213:
                                // P213 drives P214H and P214L in the same way.
                                switch (ReadListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P213))
                                {
                                    case 4:
                                    case 6:
                                        WriteRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P214H, "100");
                                        break;
                                    case 5:
                                        WriteRangePara_Max_DV((int)ParametersGroupe.G2, (int)RI_G2.P214H, "200");
                                        break;
                                }
                                WriteRangePara_Current_DV((int)ParametersGroupe.G2, (int)RI_G2.P214H, "100");
                                ModifyParaSet((int)ParametersGroupe.G2, (int)RI_G2.P214H, true);
                                break;
                            case (int)LI_G2.P224:
                                // Change the maximum value of P109 based on the switching frequency
                                if ("4 kHz" == pValue)
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "120");
                                }
                                if ("8 kHz" == pValue)
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "120");
                                }
                                if ("16 kHz" == pValue)
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "120");
                                }
                                if ("24 kHz" == pValue)
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "120");
                                }
                                if ("32 kHz" == pValue)
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "120");
                                }
                                if ("Auto" == pValue)
                                {
                                    // "Auto" looks from the second-to-last entry backwards for the
                                    // first entry that is not "Empty". A 32, 24 or 16 kHz entry
                                    // sets P109's maximum to 2000, 1500 or 1000; any other text
                                    // leaves it unchanged.
                                    string[] p224List = ReadListPara_ParameterList((int)ParametersGroupe.G2, (int)LI_G2.P224);
                                    // Use the highest available switching frequency
                                    for (int index = p224List.Length - 2; index >= 0; index--)
                                    {
                                        if (p224List[index] != "Empty")
                                        {
                                            switch (p224List[index])
                                            {
                                                case "32 kHz":
                                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "2000");
                                                    break;
                                                case "24 kHz":
                                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "1500");
                                                    break;
                                                case "16 kHz":
                                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, "1000");
                                                    break;
                                            }
                                            break;
                                        }
                                    }
                                }
                                // Change the maximum value of P101
                                if (ParaDoc_Drive.HZ != ReadRangePara_Unit((int)ParametersGroupe.G1, (int)RI_G1.P101))
                                {
                                    // If P101 is in rpm it is converted to Hz first, so its
                                    // maximum can be derived from P109 in Hz. It is converted back
                                    // afterwards with the same PFactor.
                                    Convert_rpm_Hz((int)ParametersGroupe.G1, (int)RI_G1.P101, PFactor);
                                    if (Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)))
                                    {
                                        WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)) * 5));
                                    }
                                    else
                                    {
                                        WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109));
                                    }
                                    Convert_Hz_rpm((int)ParametersGroupe.G1, (int)RI_G1.P101, PFactor);
                                }
                                else if (Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)))
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)) * 5));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P109));
                                }
                                // If P101 now exceeds its maximum it is lowered and its cascade is
                                // run.
                                if (float.Parse(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P101), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P101, ReadRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P101));
                                    ModifyParaSet((int)ParametersGroupe.G1, (int)RI_G1.P101, true);
                                }
                                Convert_Edit_String((int)ParametersGroupe.G1, (int)RI_G1.P101);
                                break;
                            // A new rating changes size and voltage. P109 is reset to its default
                            // and cascaded, and the P224 list is rebuilt with its default
                            // selected. P224's handler then applies P109's maximum.
                            case (int)LI_G2.P240:
                                // The drive size me be changed when the power rating is changed
                                ParaSetSize = Get_SizeNO();
                                // Get the ParaSetVoltage - 230V, 400V, 460V or 575V
                                ParaSetVoltage = Get_Voltage();
                                // Load default value
                                WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109, ReadRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P109));
                                ModifyParaSet((int)ParametersGroupe.G1, (int)RI_G1.P109, true);
                                // Set P22.4 parameter list correctly.
                                Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109)), true);

                                // Load default P224 value.
                                ModifyParaSet((int)ParametersGroupe.G2, (int)LI_G2.P224, false);

                                // Get power rating text
                                string pPowerRating = Get_PowerRatingText();
                                // Set rated voltage parameters.
                                if (-1 != pPowerRating.IndexOf("230"))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "230");
                                    WriteRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "230");
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "250");
                                }
                                else if (-1 != pPowerRating.IndexOf("575"))
                                {
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "575");
                                    WriteRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "575");
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "600");
                                }
                                else
                                {
                                    string Data = PowerUnit == "kW" ? "400" : "460";
                                    WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, Data);
                                    WriteRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, Data);
                                    WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P107, "500");
                                }
                                ModifyParaSet((int)ParametersGroupe.G1, (int)RI_G1.P107, true);
                                // Set rated current parameters.
                                WriteRangePara_Max_DV((int)ParametersGroupe.G1, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P240)][0]);
                                WriteRangePara_Min_DV((int)ParametersGroupe.G1, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P240)][1]);
                                WriteRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P240)][0]);
                                WriteRangePara_Default_DV((int)ParametersGroupe.G1, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex((int)ParametersGroupe.G2, (int)LI_G2.P240)][0]);
                                break;
                        }
                        break;
                }
            }
            #endregion
        }
        #endregion


        /// <summary>
        /// Get scale factor.
        /// </summary>
        /// <param name="Sfactor">Rounds per seconds</param>
        public override void Get_S_P_Factor(ref int Sfactor)
        {
            // Current value of P109 - rated frequency
            string _p109Current = ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P109);
            // Current value of P110
            string _p110Current = ReadRangePara_Current_DV((int)ParametersGroupe.G1, (int)RI_G1.P110);
            // The scale factor depends on the rated frequency
            if (Convert.ToInt32(_p109Current) <= 100)
            {
                // Sfactor is 60 up to a P109 of 100 (inclusive), 30 up to 200, and 15 above that.
                Sfactor = 60;
            }
            else if (Convert.ToInt32(_p109Current) <= 200)
            {
                Sfactor = 30;
            }
            else
            {
                Sfactor = 15;
            }
            // If rpm mode is opened
            if ("0" != _p110Current)
            {
                // Set the PFactor to a default value first
                PFactor = 1;
                // Increase the PFactor while P110 <= P109 * 60 / PFactor
                while (Convert.ToInt32(_p110Current) <= Convert.ToInt32(_p109Current) * 60 / (PFactor = PFactor + 1))
                {
                    // The PFactor is at most 11
                    if (PFactor == 11)
                    {
                        break;
                    }
                }
                // Use the last matching PFactor
                PFactor--;
            }
        }

        #region Read device parameter file


        /// <summary>
        /// Read each parameters from new format setting file.
        /// </summary>
        protected override void Read_ParaSet_File()
        {
            // After the base reader, files of version 200 or lower get P231 and P234 texts padded
            // with ".0". The check is made on P231's minimum only, so "100" becomes "100.0" for
            // both parameters.
            base.Read_ParaSet_File();
            // Convert the digit parameters.
            if (ParaFileVersion <= 200)
            {
                string p231MinValue = RangeParameters[1][(int)RI_G2.P231].MinValue;
                if (!p231MinValue.EndsWith(".0"))
                {
                    RangeParameters[1][(int)RI_G2.P231].DefaultValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].MaxValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].MinValue   += ".0";
                    RangeParameters[1][(int)RI_G2.P231].CurrentValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].DefaultValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].MaxValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].MinValue   += ".0";
                    RangeParameters[1][(int)RI_G2.P234].CurrentValue += ".0";
                }
            }
            if(ParaFileVersion < 200)
            {
                // Files below version 200 store P240 as an index into PowerRatingList_kW_V104. The
                // matching text is looked up in the current kW list; with no match the index is
                // kept. That index must lie within the V104 list.
                int targetIndex = ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex;
                string str = ParaDoc_Drive.PowerRatingList_kW_V104[targetIndex];
                for (int i = 0; i < PowerRatingList_kW.Length; i++)
                {
                    if (str == PowerRatingList_kW[i])
                    {
                        // Set the new index of the power rating.
                        ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex = i;
                    }
                }
              }
        }

        /// <summary>
        /// Read each parameters from old format setting file.
        /// </summary>
        private void Read_ParaSet_File_Oldformat()
        {
            // Read the old format file.
            base.Read_ParaSet_File_Old();
            // Convert the digit parameters.
            if (ParaFileVersion <= 200)
            {
                // The old-format reader applies the same version-200 padding of P231 and P234,
                // checked on P231's minimum only.
                string p231MinValue = RangeParameters[1][(int)RI_G2.P231].MinValue;
                if (!p231MinValue.EndsWith(".0"))
                {
                    RangeParameters[1][(int)RI_G2.P231].DefaultValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].MaxValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].MinValue   += ".0";
                    RangeParameters[1][(int)RI_G2.P231].CurrentValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].DefaultValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].MaxValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].MinValue   += ".0";
                    RangeParameters[1][(int)RI_G2.P234].CurrentValue += ".0";
                }
            }
            if(ParaFileVersion < 200)
            {
                // The same P240 index remapping is used for old-format files below version 200.
                int targetIndex = ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex;
                string str = ParaDoc_Drive.PowerRatingList_kW_V104[targetIndex];
                for (int i = 0; i < PowerRatingList_kW.Length; i++)
                {
                    if (str == PowerRatingList_kW[i])
                    {
                        // Set the new index of the power rating.
                        ListParameters[(int)ParametersGroupe.G2][(int)LI_G2.P240].CurrentIndex = i;
                    }
                }
             }
        }
        #endregion

#region Check_valueRange
        /// <summary>
        /// Check range of values of RangeParameter.
        /// </summary>
        /// <param name="currentValue">current string value of the parameter.</param>
        /// <param name="maxValue">maximum string value of the parameter.</param>
        /// <param name="minValue">minimum string value of the parameter.</param>
        /// <param name="groupNO">group number of the parameter.</param> 
        /// <param name="paraNO">RangeParameter number of the parameter.</param>
        /// <returns>true -  legal value of the parameter.</returns>
        public override Boolean Check_InputValueRange(string currentValue, string maxValue, string minValue, int groupNO, int paraNO)
       {
            // Decimal compare
            if (double.Parse(currentValue, MainForm.us.NumberFormat) > double.Parse(maxValue, MainForm.us.NumberFormat)
                || double.Parse(currentValue, MainForm.us.NumberFormat) < double.Parse(minValue, MainForm.us.NumberFormat))
            {   //For some parameters the value 0 is allowed outside the range
                // Bounds are inclusive. An out-of-range value is accepted only when it is 0 for
                // P110 or P107 in group 1, or for P209 in group 2. groupNO is one-based. For
                // example, a P110 of "0" passes even though its minimum is 375.
                if (1 == groupNO)
                {
                    if ((int)ParameterRange_G1.P110 == paraNO || (int)ParameterRange_G1.P107 == paraNO)
                    {
                        if (0.0f == float.Parse(currentValue, MainForm.us.NumberFormat))
                        {
                            return true;
                        }
                    }
                }
                if (2 == groupNO)
                {
                    if ((int)ParameterRange_G2.P209 == paraNO)
                    {
                        if (0.0f == float.Parse(currentValue, MainForm.us.NumberFormat))
                        {
                            return true;
                        }
                    }
                }
                return false;
           }
            return true;
       }
#endregion
#region Decode Reply
        /// <summary>
        /// Decode write/read replies and read faults
        /// </summary>
        /// <param name="CmdsStructures">CmdsStructures includes ReplyLength and so on</param>
        /// <param name="Reply">16 bits Reply from slave</param>
        /// <param name="Cmd_Index">Command index defined in Get_S_R_NeedReply(CmdNO) method, like CmdNO_W_02</param>
        /// <param name="GroupNO">Group Nmuber</param>
        /// <param name="ParaNO">Para Nmuber</param>
        /// <param name="ErrorInfo">true-> There is error info</param>
        /// <returns>int array stores decoded data</returns>
        public override int[] DecodeReply(SerialCommunication.CmdStructure[] CmdsStructures, string Reply, int Cmd_Index, int GroupNO, int ParaNO, Boolean ErrorInfo)
        {
            // Only command index 6 without error info is decoded here; every other reply goes to
            // the base method. Six value lengths are set without checking, so Reply_ValueNumber
            // must be at least 6. Entries beyond the sixth would read zero digits and yield 0.
            if (!ErrorInfo)
            {
                // Only apply this way for command index 6
                if (Cmd_Index == 6)
                {   
                    // number of values
                    int valuesNumber = CmdsStructures[Cmd_Index].Reply_ValueNumber;
                    // containers for different valuelength
                    int[] valuesLength = new int[valuesNumber];
                    // containers for flags showing whether values are signed
                    Boolean[] signedFlags = new Boolean[valuesNumber];
                    // values of floats
                    int[] values = new int[valuesNumber];
                    // start index for values in "Reply"
                    int startIndex = CmdsStructures[Cmd_Index].Reply_ValueStartIndex;
                    // default values are all "unsigned"
                    for (int i = 0; i < valuesNumber; i++)
	                {
		                signedFlags[i] = false;
	                }
                   
                    // The first three values are four hex digits each and the last three two hex
                    // digits each. Digits must be 0 to 9 or uppercase A to F.
                    valuesLength[0] = 4;
                    valuesLength[1] = 4;
                    valuesLength[2] = 4;
                    valuesLength[3] = 2;
                    valuesLength[4] = 2;
                    valuesLength[5] = 2;
                    // Set the signed values
                    switch (GroupNO)
                    {
                        // Only the first three values are ever marked signed, so the two-digit
                        // values always decode as unsigned.
                        case 0:
                            switch (ParaNO)
                            {
                                case 1:
                                case 3:
                                case 4:
                                case 14:
                                case 15:
                                    signedFlags[0] = true;
                                    break;
                            }
                            break;
                        case 1:
                            switch (ParaNO)
                            {
                                case 11:
                                    signedFlags[0] = true;
                                    signedFlags[1] = true;
                                    signedFlags[2] = true;
                                    break;
                            }
                            break;
                        case 2:
                            switch (ParaNO)
                            {
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 32:
                                    signedFlags[0] = true;
                                    signedFlags[1] = true;
                                    signedFlags[2] = true;
                                    break;
                            }
                            break;
                        case 7:
                            switch (ParaNO)
                            {
                                case 3:
                                case 5:
                                case 6:
                                    signedFlags[1] = true;
                                    break;
                                case 4:
                                case 7:
                                    signedFlags[0] = true;
                                    signedFlags[1] = true;
                                    break;
                                case 10:
                                case 12:
                                    signedFlags[0] = true;
                                    break;
                            }
                            break;
                    }

                    // Loop for each value
                    for (int i = 0; i < valuesNumber; i++)
                    {
                        // if value is not signed
                        if (!signedFlags[i])
                        {
                            // convert a value in "Reply" to uint16
                            // the length of values[i] is valuesLength[i]
                            ushort converted = 0;
                            for (int ii = 0; ii < valuesLength[i]; ii++)
                            {
                                // Since * binds tighter than <<, each digit is shifted by 4 × its
                                // remaining positions, so the first digit is the most significant.
                                // For example, "FFF6" gives 65526.
                                converted += (ushort)(((Reply[startIndex] >= 'A') ? (Reply[startIndex] - 'A' + 10) : (Reply[startIndex] - '0')) << 4 * (valuesLength[i] - 1 - ii));

                                // move the start index
                                startIndex++;
                            }
                            // store
                            values[i] = converted;
                        }
                        else
                        {   // if value is signed
                            // convert a value in "Reply" to int16
                            // the length of values[i] is valuesLength[i]
                            short converted = 0;
                            for (int ii = 0; ii < valuesLength[i]; ii++)
                            {
                                // Signed values are accumulated as short, so "FFF6" gives -10
                                // instead of 65526.
                                converted += (short)(((Reply[startIndex] >= 'A') ? (Reply[startIndex] - 'A' + 10) : (Reply[startIndex] - '0')) << 4 * (valuesLength[i] - 1 - ii));
    
                                // move the start index
                                startIndex++;
                            }
                            // store
                            values[i] = converted;
                        }
                    }
                    // Return the results
                    return values;
                }
            }
            // Calling the base method
            return base.DecodeReply(CmdsStructures, Reply, Cmd_Index, GroupNO, ParaNO, ErrorInfo);
        }
#endregion

        /// <summary>
        /// Get parameter yContents['x']['y'] value.
        /// </summary>
        /// <param name="GroupNO">Range Group number in rangeparas</param>
        /// <param name="ParaNO">Number of rangeparas</param>
        /// <returns>ParaNO Command Content.</returns>
        public override string Get_CmdYContents(int GroupNO, int ParaNO)
        {
            // The trip-log digits and the low rows return null, so no command is built for them.
            string temp = null;
            switch (GroupNO)
            {
                case 1:
                    switch (ParaNO)
                    {
                        // Trip Log
                        case (int)ParameterList_G1.P1131:
                        case (int)ParameterList_G1.P1132:
                        case (int)ParameterList_G1.P1133:
                        case (int)ParameterList_G1.P1134:
                            return null;
                    }
                    break; 
                case 2:
                    switch (ParaNO)
                    {
                        // Low parts of P212 and P214
                        case (int)ParameterRange_G2.P121:
                        case (int)ParameterRange_G2.P141:
                            return null;
                    }
                    break;
            }
            // Each number becomes one character offset from '0', so group 2, parameter 27 gives
            // '2' and 'K'. Numbers above 9 go beyond the digits. Concatenating with the null
            // string acts as concatenating with an empty string.
            temp = temp + System.Convert.ToChar('0' + GroupNO);
            return temp = temp + System.Convert.ToChar('0' + ParaNO);
        }

        #region Implementation of IDisposable
        /// <summary>
        /// The class holds no resources to release, so this only satisfies IDisposable.
        /// </summary>
        public void Dispose()
        {
            // Nothing to release
        }
        #endregion
    }
}
