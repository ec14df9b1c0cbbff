/*
 * Defines the parameter set of one drive model with four parameter groups. Each group holds
 * numeric range parameters, kept as display strings plus scaled integer internal values, and list
 * parameters, kept as an index into a string list; the private enums address both. Construction
 * fills the definitions and defaults, or reads them from a file. WriteParaSet_ConvertInternalValue
 * turns raw values read from a drive into display strings and list indexes, and
 * Convert_RangePara_DV_IV and ModifySpecial_WritePara go the other way for writing. ModifyParaSet
 * carries an edited value into the limits and values of the parameters that depend on it, often by
 * calling itself for the next parameter in the chain, while Get_S_P_Factor derives the Hz or rpm
 * scale factors from P109 and P110.
 */
using System;
using System.Windows.Forms;

namespace SolriTo
{
	public class ParaDoc_GP:ParaDoc_Drive, IDisposable
    {
        /// <summary>
        /// Members are positions inside RangeParameters[0] in declaration order, so P101 is 0 and
        /// P114 is 9. The ten members must match NUMBER_RANGEPARAS[0]. The drive parameter numbers,
        /// such as ParaNO 14 for P114, are assigned separately in Initialize_RangeParas_G1 and are
        /// not these ordinals.
        /// </summary>
        private enum RI_G1 { P101, P102, P103, P104, P107, P108, P109, P110, P111, P114 };

        /// <summary>
        /// Positions inside RangeParameters[1]. P201 is 0 and P210 is 9, and ModifyParaSet relies
        /// on this when it loops over indexes 1 to 9 (P202 to P210) and 1 to 7 (P202 to P208), so
        /// reordering the first ten members changes which parameters those loops touch. The split
        /// halves P214L and P212L sit last at 22 and 23, giving the 24 entries of
        /// NUMBER_RANGEPARAS[1].
        /// </summary>
        private enum RI_G2 { P201, P202, P203, P204, P205, P206, P207, P208, P209, P210,
        P212H, P214H, P216, P220, P221, P225, P227, P229, P231, P232,P234, P237,P214L,P212L };

        /// <summary>
        /// Positions inside RangeParameters[2]. The six members match NUMBER_RANGEPARAS[2], and the
        /// gaps in the numbering are list parameters that live in LI_G3.
        /// </summary>
        private enum RI_G3 { P301,P302,P303,P306,P307,P308};

        /// <summary>
        /// Positions inside RangeParameters[3]. Only two of group 4's parameters are range
        /// parameters; the other eight are list parameters in LI_G4.
        /// </summary>
        private enum RI_G4 { P409,P410};

        /// <summary>
        /// Positions inside ListParameters[0]. P1130 holds the packed trip log value read from the
        /// drive, and P1131 to P1134 are display-only slots that WriteParaSet_ConvertInternalValue
        /// fills from its four 4-bit fields.
        /// </summary>
        private enum LI_G1 { P105, P106 ,P112,
            P1130, P1131, P1132, P1133, P1134};

        /// <summary>
        /// Positions inside ListParameters[1], 18 in all to match NUMBER_LISTPARAS[1]. P240 is
        /// ordinal 17, the index that Judge_ChangeDrivePara and the power-rating code compare
        /// against.
        /// </summary>
        private enum LI_G2 { P211,P213,P215, P217,P218,P219,P222,P223,P224,P226, P228,P230,P233, P235,P236, P238, P239, P240 };
        
        /// <summary>
        /// Positions inside ListParameters[2], matching the four list entries of group 3.
        /// </summary>
        private enum LI_G3 { P304, P305,P309, P310 };

        /// <summary>
        /// Positions inside ListParameters[3]. All eight group 4 rows except the two range rows are
        /// list parameters, and most of them are reserved placeholders.
        /// </summary>
        private enum LI_G4 { P401,P402,P403,P404,P405,P406,P407,P408};

        /// <summary>
        /// Never used to index an array. Only its ordinals are read: P708, P709, P710 and P713 are
        /// 7, 8, 9 and 12, and Judge_ChangeDrivePara_Running compares those numbers with ParaNO for
        /// group 1.
        /// </summary>
        private enum PI_G7 { P701,P702,P703,P704,P705,P706,P707,P708,P709,P710,P711,P712,P713};
        
        /// <summary>
        /// Choices offered by P240 when PowerUnit is "kW", 38 entries. Index i corresponds to row i
        /// of RatingData and to entry i of PowerRatingList_HP. Text must match character for
        /// character with the string that WriteParaSet_ConvertInternalValue builds from the drive's
        /// rating; otherwise no entry is selected.
        /// </summary>
        private string[] PowerRatingList_kW = {
"Size1 0.37kW 230V 3 phase output",
"Size1 0.75kW 230V 3 phase output",
"Size1 1.5kW 230V 3 phase output",
"Size2 1.5kW 230V 3 phase output",
"Size2 2.2kW 230V 3 phase output",
"Size2 0.75kW 400V 3 phase output",
"Size2 1.5kW 400V 3 phase output",
"Size2 2.2kW 400V 3 phase output",
"Size2 4.0kW 400V 3 phase output",
"Size3 3.0kW 230V 3 phase output",
"Size3 4.0kW 230V 3 phase output",
"Size3 5.5kW 230V 3 phase output",
"Size3 5.5kW 400V 3 phase output",
"Size3 7.5kW 400V 3 phase output",
"Size3 11.0kW 400V 3 phase output",
"Size3 15.0kW 400V 3 phase output",
"Size4 7.5kW 230V 3 phase output",
"Size4 11.0kW 230V 3 phase output",
"Size4 15.0kW 230V 3 phase output",
"Size4 18.5kW 230V 3 phase output",
"Size4 18.5kW 400V 3 phase output",
"Size4 22.0kW 400V 3 phase output",
"Size4 30.0kW 400V 3 phase output",
"Size4 37.0kW 400V 3 phase output",
"Size5 22.0kW 230V 3 phase output",
"Size5 30.0kW 230V 3 phase output",
"Size5 37.0kW 230V 3 phase output",
"Size5 45.0kW 230V 3 phase output",
"Size5 45.0kW 400V 3 phase output",
"Size5 55.0kW 400V 3 phase output",
"Size5 75.0kW 400V 3 phase output",
"Size5 90.0kW 400V 3 phase output",
"Size6 55.0kW 230V 3 phase output",
"Size6 75.0kW 230V 3 phase output",
"Size6 90.0kW 230V 3 phase output",
"Size6 110.0kW 400V 3 phase output",
"Size6 132.0kW 400V 3 phase output",
"Size6 160.0kW 400V 3 phase output"};

        /// <summary>
        /// Choices for P240 when PowerUnit is anything other than "kW". The entry count and order
        /// mirror PowerRatingList_kW, so a stored P240 index selects the same row of RatingData
        /// under either unit.
        /// </summary>
        private string[] PowerRatingList_HP = {
"Size1 0.5HP 230V 3 phase output",
"Size1 1.0HP 230V 3 phase output",
"Size1 2.0HP 230V 3 phase output",
"Size2 2.0HP 230V 3 phase output",
"Size2 3.0HP 230V 3 phase output",
"Size2 1.0HP 460V 3 phase output",
"Size2 2.0HP 460V 3 phase output",
"Size2 3.0HP 460V 3 phase output",
"Size2 5.0HP 460V 3 phase output",
"Size3 4.0HP 230V 3 phase output",
"Size3 5.0HP 230V 3 phase output",
"Size3 7.5HP 230V 3 phase output",
"Size3 7.5HP 460V 3 phase output",
"Size3 10.0HP 460V 3 phase output",
"Size3 15.0HP 460V 3 phase output",
"Size3 20.0HP 460V 3 phase output",
"Size4 10.0HP 230V 3 phase output",
"Size4 15.0HP 230V 3 phase output",
"Size4 20.0HP 230V 3 phase output",
"Size4 25.0HP 230V 3 phase output",
"Size4 25.0HP 460V 3 phase output",
"Size4 30.0HP 460V 3 phase output",
"Size4 40.0HP 460V 3 phase output",
"Size4 50.0HP 460V 3 phase output",
"Size5 30.0HP 230V 3 phase output",
"Size5 40.0HP 230V 3 phase output",
"Size5 50.0HP 230V 3 phase output",
"Size5 60.0HP 230V 3 phase output",
"Size5 60.0HP 460V 3 phase output",
"Size5 75.0HP 460V 3 phase output",
"Size5 100.0HP 460V 3 phase output",
"Size5 120.0HP 460V 3 phase output",
"Size6 75.0HP 230V 3 phase output",
"Size6 100.0HP 230V 3 phase output",
"Size6 120.0HP 230V 3 phase output",
"Size6 150.0HP 460V 3 phase output",
"Size6 175.0HP 460V 3 phase output",
"Size6 210.0HP 460V 3 phase output"};

        /// <summary>
        /// One row per P240 entry, in the same order as the rating lists. When P240 changes, column
        /// 0 becomes P108's maximum, current and default value, and column 1 becomes its minimum.
        /// For example, index 1 gives "4.3" and "0.8", which are the P108 limits set at start-up,
        /// matching P240's default index of 1.
        /// </summary>
        private string[][] RatingData = {
	new string[]{"2.3","0.4"},
	new string[]{"4.3","0.8"},
	new string[]{"7.0","1.4"},
	new string[]{"7.0","1.4"},
	new string[]{"10.5","2.1"},
	new string[]{"2.2","0.4"},
	new string[]{"4.1","0.8"},
	new string[]{"5.8","1.1"},
	new string[]{"9.5","1.9"},
	new string[]{"14.0","2.8"},
	new string[]{"18.0","3.6"},
	new string[]{"25.0","5.0"},
	new string[]{"14.0","2.8"},
	new string[]{"18.0","3.6"},
	new string[]{"25.0","5.0"},
	new string[]{"30.0","6.0"},
	new string[]{"39.0","7.8"},
	new string[]{"46.0","9.2"},
	new string[]{"61.0","12.2"},
	new string[]{"72.0","14.4"},
	new string[]{"39.0","7.8"},
	new string[]{"46.0","9.2"},
	new string[]{"61.0","12.2"},
	new string[]{"72.0","14.4"},
	new string[]{"90.0","18.0"},
	new string[]{"110.0","22.0"},
	new string[]{"150.0","30.0"},
	new string[]{"180.0","36.0"},
	new string[]{"90.0","18.0"},
	new string[]{"110.0","22.0"},
	new string[]{"150.0","30.0"},
	new string[]{"180.0","36.0"},
	new string[]{"202.0","40.4"},
	new string[]{"240.0","48.0"},
	new string[]{"300.0","60.0"},
	new string[]{"202.0","40.4"},
	new string[]{"240.0","48.0"},
	new string[]{"300.0","60.0"}
	};

		
		/// <summary>
		/// Allocates the per-group arrays and loads the default description texts, but fills no
		/// parameter definitions and reads no file, so the parameter slots stay as newly allocated.
		/// </summary>
		public  ParaDoc_GP()
		{
			Initialize_NecessaryVariables();
		}

		
		/// <summary>
		/// Builds a fresh parameter set with default values. PowerUnit, read by the initializers,
		/// chooses the 50 Hz or 60 Hz defaults and the kW or HP rating list.
		/// </summary>
		public  ParaDoc_GP(string language, string powerUnit):base(language,powerUnit)
		{
            // Must come first: it sizes RangeParameters, ListParameters and the description arrays
            // that every later step writes into.
            Initialize_NecessaryVariables();
			Initialize_ParaSet();
			// Runs after Initialize_ParaSet because it fills description entries for parameters
			// that now exist.
			Load_LanguageDescription();           
            Initialize_Group0();
		}

        /// <summary>
        /// Only one parameter is refused: the list parameter at LI_G2.P240 in group index 1. Every
        /// range parameter and every other list parameter returns true.
        /// </summary>
        public override bool Judge_ChangeDrivePara(bool ParaType_Range, int GroupIndex, int ParaIndex)
        {
            //Judge which parameter can't be changed when the drive is running
            if (!ParaType_Range && GroupIndex == 1 && ParaIndex == (int)LI_G2.P240)
            {
                return false;
            }
            return true;
        }
               
        /// <summary>
        /// Group 2 parameter 27 is P227, range 0 to 63 with default 1. Get_AddressParaValue returns
        /// its current value, so these two methods must agree on which parameter holds the address.
        /// </summary>
        public override bool Judge_AddressParameter(int GroupNO, int ParaNO)
        {
            //Judge which parameter is the address parameter of drive
            if (GroupNO == 2 && ParaNO == 27)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts the display string of one range parameter into the integer that is sent to the
        /// drive. Each decimal place is kept by multiplying by a power of ten before truncating to
        /// int. Speed values are scaled by Sfactor when in Hz or by PFactor when in rpm. Parameters
        /// not listed in a case must hold integer text, because the default branch uses
        /// Convert.ToInt32, which throws FormatException on "1.5".
        /// </summary>
        public override void Convert_RangePara_DV_IV(int GroupIndex, int ParaIndex)
        {
            int Sfactor = 0;
            // Sets Sfactor from P109 and also refreshes the shared PFactor from P110, so both
            // factors match the current rating before any speed value is scaled.
            Get_S_P_Factor(ref Sfactor);

            switch (GroupIndex)
            {
                case 0: //Group 1
                    switch (ParaIndex)
                    {
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:
                        case (int)RI_G1.P111:
                            // P110 equal to 0 means the value is in Hz and is multiplied by
                            // Sfactor; otherwise it is in rpm and is multiplied by PFactor. With
                            // P109 = 50 and P110 = 1500, Sfactor is 60 and PFactor is 2, so 50.0
                            // Hz and 1500 rpm both become 3000.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue =
                            (int)(Convert.ToInt32(RangeParameters[0][(int)RI_G1.P110].CurrentValue) == 0 ? double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor : double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * PFactor);
                            break;
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:
                        case (int)RI_G1.P108:
                            // One decimal place: "5.0" becomes 50. The (int) cast truncates, so
                            // "0.25" gives 2.5 and then 2.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);

                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }

                    break;
                case 1: //Group 2
                    switch (ParaIndex)
                    {
                        // The low halves get no internal value of their own. Their current value
                        // is folded into the P214H and P212H internal values in the cases below.
                        case (int)RI_G2.P214L:
                        case (int)RI_G2.P212L:
                            break;

                        case (int)RI_G2.P202:
                        case (int)RI_G2.P203:
                        case (int)RI_G2.P204:
                        case (int)RI_G2.P205:
                        case (int)RI_G2.P206:
                        case (int)RI_G2.P207:
                        case (int)RI_G2.P208:
                        case (int)RI_G2.P209:
                        case (int)RI_G2.P210:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue =
                            (int)(Convert.ToInt32(RangeParameters[0][(int)RI_G1.P110].CurrentValue) == 0 ? double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor : double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * PFactor);
                            break;
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P225:
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231:
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        case (int)RI_G2.P221:
                            // Three decimal places: "1.250" becomes 1250, matching the "0.000" to
                            // "30.000" limits given to P221.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000);
                            break;
                        case (int)RI_G2.P214H:  //combine high byte and low byte together
                            // The L current value goes into the upper 8 bits and the H value into
                            // the lower 8. L / 16 * 4096 + L % 16 * 256 equals L * 256, so L = 100
                            // and H = 100 give 25600 + 100 = 25700.
                            RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16 * 4096 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16 * 256 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue);
                            break;
                        case (int)RI_G2.P212H:  //combine high byte and low byte together
                            RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16 * 4096 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16 * 256 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
                case 2: //Group 3
                    switch (ParaIndex)    //RI_G3 
                    {
                        case (int)RI_G3.P301:
                        case (int)RI_G3.P302:
                        case (int)RI_G3.P306:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);

                            break;
                        case (int)RI_G3.P303:
                            // Two decimal places: "0.50" becomes 50, matching P303's "0.00" to
                            // "1.00" range.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 100);

                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);

                            break;
                    }
                    break;
                case 3: //Group 4
                    switch (ParaIndex)   //RI_G4
                    {
                        case (int)RI_G4.P409:
                            // P409 carries one decimal place; P410 falls through to the integer
                            // default branch.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Returns the raw display string. The class treats "0" as "speed values are in Hz" and
        /// anything else as a rated speed in rpm.
        /// </summary>
        public override string Read_P110_Current()
        {
            return RangeParameters[0][(int)RI_G1.P110].CurrentValue;
        }

        /// <summary>
        /// On the write path, either half of a split pair is redirected to the shared drive number
        /// 12 or 14, and the value is rebuilt from both halves. For example, L = 100 and H = 100
        /// give 25700. Other groups and parameter numbers pass through unchanged.
        /// </summary>
        public override void ModifySpecial_WritePara(int GroupNO, ref int ParaNO, ref short InternalValue)
        {
            if (GroupNO == 2)
            {
                if (ParaNO == 12 || ParaNO == 121)
                {
                    //combine high byte and low byte together
                    ParaNO = 12;
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16 * 4096 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16 * 256 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue));
                }
                else if (ParaNO == 14 || ParaNO == 141)
                {
                    //combine high byte and low byte together
                    ParaNO = 14;
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16 * 4096 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16 * 256 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue));
                }
            }
        }

        /// <summary>
        /// Blocks group 1 parameters 7, 8, 9 and 12 (the PI_G7 ordinals), group 3 parameter 4 and
        /// group 4 parameter 1 while running. Any other combination returns true.
        /// </summary>
        public override bool Judge_ChangeDrivePara_Running(int GroupNO, int ParaNO)
        {
            //The group_parameters which cannot be changed while drive is running
            switch (GroupNO)
            {
                case 1:
                    switch(ParaNO)
                    {
                        case (int)PI_G7.P708:
                        case (int)PI_G7.P709:
                        case (int)PI_G7.P710:
                        case (int)PI_G7.P713:
                            return false;
                    }
                    break;

                case 3:
                    switch (ParaNO)
                    {
                        case 4:
                            return false;
                    }
                    break;
                case 4:
                    switch (ParaNO)
                    {
                        case 1:
                            return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Turns the internal speed values read from the drive into display strings in Hz or rpm,
        /// depending on P110. Callers must run Get_S_P_Factor first, because Sfactor is passed in
        /// and PFactor is read here.
        /// </summary>
        private void Convert_Range_IV_DV_SpeedValue(int GroupIndex, int ParaIndex, int Sfactor)
        {
            // Restores the Hz-based default before converting, because the rpm branch below
            // rescales DefaultValue in place. Without this reset, a second conversion would scale
            // an already converted default again.
            switch (RangeParameters[GroupIndex][ParaIndex].GroupNO)
            {
                case 1:
                    switch(RangeParameters[GroupIndex][ParaIndex].ParaNO)
                    {
                        case 1:
                        case 11:
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = PowerUnit == "kW" ? "50.0" : "60.0";
                            break;
                        case 2:
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                    }
                    break;
                case 2:
                    switch(RangeParameters[GroupIndex][ParaIndex].ParaNO)
                    {
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                    }
                    break;
            }
          
            // Hz mode is detected by the exact string "0", so P110 must already hold its converted
            // display text. WriteParaSet_ConvertInternalValue converts P110 before it gets here.
            if ("0" == RangeParameters[0][(int)RI_G1.P110].CurrentValue)
            {
                //If freqeuncy unit is HZ, do not need to convert value;

                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = HZ;
                // Multiplying by 10 before dividing keeps tenths: internal 3000 with Sfactor 60
                // gives 500, that is 50.0 Hz in tenths. This is then passed to
                // Convert_Range_IV_DV_Normal with the limits rescaled the same way.
                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (10 * RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue)/Sfactor ;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue = (10 *RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue )/Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue = (10 *RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue)/Sfactor;

                Convert_Range_IV_DV_Normal(GroupIndex, ParaIndex);
            }
            else
            {
               //If freqeuncy unit is RPM
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = RPM;
                // 60 / Sfactor is integer division giving 1, 2 or 4 for Sfactor 60, 30 or 15. With
                // internal 3000, PFactor 2 and Sfactor 60, the result is 3000 / 2 * 1 = 1500 rpm.
                RangeParameters[GroupIndex][ParaIndex].CurrentValue = Convert.ToString(RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue / PFactor * (60 / Sfactor));
                RangeParameters[GroupIndex][ParaIndex].MaxValue = Convert.ToString( RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue / PFactor*(60 / Sfactor));
                RangeParameters[GroupIndex][ParaIndex].MinValue = Convert.ToString(RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue /PFactor * (60 / Sfactor));
                // The Hz default becomes rpm: "50.0" * 60 / 2 gives "1500" when PFactor is 2.
                RangeParameters[GroupIndex][ParaIndex].DefaultValue = Convert.ToString((int)(float.Parse(RangeParameters[GroupIndex][ParaIndex].DefaultValue, MainForm.us.NumberFormat) * 60.0F / PFactor));
            }
        }

        /// <summary>
        /// Converts a parameter set freshly read from the drive, where only internal values are
        /// meaningful, into display strings and list indexes. The power rating is decoded first,
        /// then P109 and P110 so the scale factors can be derived, and then every group is walked
        /// in array order. Range and list parameters are dispatched by their drive GroupNO and
        /// ParaNO rather than by array position.
        /// </summary>
        public override void WriteParaSet_ConvertInternalValue()
        {
            ParaDoc_Drive.PowerRating powerRating = new PowerRating();
            // P240's raw value, with its Decimal, Boundary and DisplaySymbol fields, is decoded
            // into powerRating. PowerUnit, voltage and size therefore follow the connected drive
            // rather than the values the set was built with.
            SerialCommunication.Get_PowerRating(ListParameters[1][(int)LI_G2.P240].Decimal, ListParameters[1][(int)LI_G2.P240].Boundary, 
                        ListParameters[1][(int)LI_G2.P240].InternalValue_CurrentValue, ListParameters[1][(int)LI_G2.P240].DisplaySymbol, 
                        ref powerRating);
            this.PowerUnit = powerRating.PowerUnit;
            ParaSetVoltage = powerRating.Voltage;
            ParaSetSize = powerRating.Size;
                        
            int Sfactor = 0;
            // P109's default is reset for the possibly new PowerUnit. P109 and P110 are converted
            // before Get_S_P_Factor because that method reads both display strings through
            // ReadRangePara_Current_DV.
            RangeParameters[0][(int)RI_G1.P109].DefaultValue = PowerUnit == "kW" ? "50" : "60";
            Convert_Range_IV_DV_Normal(0, (int)RI_G1.P109);
            Convert_Range_IV_DV_Normal(0, (int)RI_G1.P110);
            Get_S_P_Factor(ref Sfactor);

            // Converts both P109 and P110 again in the loop. The group 1 default branch reconverts
            // them, but their display values already hold the same result.
            for (int sI = 0; sI < NUMBER_GROUPS; sI++)
            {

                for (int ranI = 0; ranI < RangeParameters[sI].Length; ranI++)
                {
                    // Speed parameters (group 1 numbers 1, 2 and 11; group 2 numbers 2 to 10) take
                    // the Hz or rpm path. Everything else goes to Convert_Range_IV_DV_Normal.
                    switch (RangeParameters[sI][ranI].GroupNO)
                    {
                        case 1:
                            switch(RangeParameters[sI][ranI].ParaNO)
                            {
                                case 1:
                                case 2:
                                case 11:
                                    Convert_Range_IV_DV_SpeedValue(sI, ranI, Sfactor);
                                    break;
                                default:
                                    Convert_Range_IV_DV_Normal(sI, ranI);                                    
                                    break;
                            }
                            break;
                        case 2:
                            switch(RangeParameters[sI][ranI].ParaNO)
                            {
                                // The low halves 121 and 141 are skipped because the 12 and 14
                                // cases write their strings. A normal conversion here would
                                // overwrite the split value with the L half's own unused internal
                                // value.
                                case 121:
                                    continue;
                                case 141:
                                    continue;
                                case 14:
                                    {
                                        // Unpacks the value built by Convert_RangePara_DV_IV: Low
                                        // is High / 256 and Hhigh is High % 256. For 25700, Low =
                                        // 6 * 16 + 1124 / 256 = 100 and Hhigh = 1124 % 256 = 100.
                                        int High = RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue;
                                        int Low = High / 4096 * 16 + (High % 4096) / 256;  //Low
                                        int Hhigh = (High % 4096) % 256;                   //High
                                        RangeParameters[1][(int)RI_G2.P214H].CurrentValue = Hhigh.ToString();
                                        RangeParameters[1][(int)RI_G2.P214L].CurrentValue = Low.ToString();
                                        RangeParameters[1][(int)RI_G2.P214H].MaxValue = RangeParameters[1][(int)RI_G2.P214H].InternalValue_MaxValue.ToString();
                                        RangeParameters[1][(int)RI_G2.P214H].MinValue = RangeParameters[1][(int)RI_G2.P214H].InternalValue_MinValue.ToString();
                                        // The L half's maximum follows the H half's current value.
                                        // ModifyParaSet keeps the same rule whenever H is edited.
                                        RangeParameters[1][(int)RI_G2.P214L].MaxValue = RangeParameters[1][(int)RI_G2.P214H].CurrentValue;

                                        continue;
                                    }
                                case 12:
                                    {
                                        int High = RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue;
                                        int Low = High / 4096 * 16 + (High % 4096) / 256;  //Low
                                        int Hhigh = (High % 4096) % 256;                   //High
                                        RangeParameters[1][(int)RI_G2.P212H].CurrentValue = Hhigh.ToString();
                                        RangeParameters[1][(int)RI_G2.P212L].CurrentValue = Low.ToString();
                                        RangeParameters[1][(int)RI_G2.P212H].MaxValue = RangeParameters[1][(int)RI_G2.P212H].InternalValue_MaxValue.ToString();
                                        RangeParameters[1][(int)RI_G2.P212H].MinValue = RangeParameters[1][(int)RI_G2.P212H].InternalValue_MinValue.ToString();
                                        RangeParameters[1][(int)RI_G2.P212L].MaxValue = RangeParameters[1][(int)RI_G2.P212H].CurrentValue;

                                        continue;
                                    }
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                    Convert_Range_IV_DV_SpeedValue(sI, ranI, Sfactor);
                                    break;
                                default:
                                    Convert_Range_IV_DV_Normal(sI, ranI);
                                    break;
                            }
                            break;
                        default:
                            Convert_Range_IV_DV_Normal(sI, ranI);
                            break;
                    }
                }
                // List parameters mostly take the raw value directly as the list index, which
                // assumes the drive value is within the list's length.
                for (int li = 0; li < ListParameters[sI].Length; li++)
                {
                    switch (ListParameters[sI][li].GroupNO)
                    {
                        case 1:
                            switch(ListParameters[sI][li].ParaNO)   //LI_G1
                            {
                                // The packed trip log entry itself needs no index. Its value is
                                // read by the 131 to 134 cases through LI_G1.P1130, regardless of
                                // whether P1130 has been visited yet in this loop.
                                case 13:
                                    continue;
                                case 134:
                                    // Each trip slot takes one 4-bit field of P1130's value, from
                                    // the top field for 134 down to the bottom for 131. For
                                    // example, 4660 (0x1234) gives 1, 2, 3 and 4. The 16-entry
                                    // lists cover every possible field value.
                                    ListParameters[sI][li].CurrentIndex = ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue / 4096;
                                    continue;
                                case 133:
                                    ListParameters[sI][li].CurrentIndex = ((ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue) % 4096) / 256;
                                    continue;
                                case 132:
                                    ListParameters[sI][li].CurrentIndex = (((ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue) % 4096) % 256) / 16;
                                    continue;
                                case 131:
                                    ListParameters[sI][li].CurrentIndex = (((ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue) % 4096) % 256) % 16;
                                    continue;
                                default:
                                    ListParameters[sI][li].CurrentIndex = (ListParameters[sI][li].InternalValue_CurrentValue);    //G1
                                    continue;
                            }

                        case 2:
                            switch(ListParameters[sI][li].ParaNO) //LI_G2
                            {
                                case 24:     //P2-24
                                    // P224's choices depend on P109, which was converted before
                                    // this loop, so the correct frequency list is installed to
                                    // match the index just taken from the drive.
                                    ListParameters[sI][li].CurrentIndex = ListParameters[sI][li].InternalValue_CurrentValue;
                                    Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), false);
                                    continue;
                                case 39:
                                    // P239 has a one-entry list, so the readable text is written
                                    // into entry 0 instead of moving CurrentIndex.
                                    if (DISPLAYSYMBOL_HOUR == ListParameters[sI][li].DisplaySymbol)
                                    {
                                        //the [0] is Header of Type Hour.
                                        ListParameters[sI][li].ParameterList[0] = ListParameters[sI][li].InternalValue_CurrentValue.ToString() + "hours";
                                        continue;
                                    }
                                    else
                                    {
                                        // Splits the value into four 4-bit fields. The upper byte
                                        // gives the hours and the lower byte the minutes: 2590
                                        // gives 10 hours (0 * 16 + 10) and 30 minutes (1 * 16 +
                                        // 14).
                                        int[] p = new int[4];
                                        p[0] = ListParameters[sI][li].InternalValue_CurrentValue / 4096;  //Hour High
                                        p[1] = (ListParameters[sI][li].InternalValue_CurrentValue % 4096) / 256;  //Hour Low
                                        p[2] = ((ListParameters[sI][li].InternalValue_CurrentValue % 4096) % 256) / 16;  //Minute High
                                        p[3] = ((ListParameters[sI][li].InternalValue_CurrentValue % 4096) % 256) % 16;  //Minute Low
                                        ListParameters[sI][li].ParameterList[0] = Convert.ToString(p[0] * 16 + p[1]) + " hours " + Convert.ToString(p[2] * 16 + p[3]) + " minutes";
                                        continue;
                                    }
                                case 40:
                                    // Reinstalls the list that matches the PowerUnit decoded from
                                    // the drive, so the text built below is searched in the right
                                    // units.
                                    ListParameters[1][(int)LI_G2.P240].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
                                    // For size 1, value "0.75", unit "kW" and voltage "230V", the
                                    // text is "Size1 0.75kW 230V 3 phase output", which is entry
                                    // 1.
                                    string p_1 = "Size" + powerRating.Size.ToString() + " " + powerRating.PowerValue +
                                        powerRating.PowerUnit + " " + powerRating.Voltage + " 3 phase output";
                                    for (int ListItem = 0; ListItem < ListParameters[1][(int)LI_G2.P240].ParameterList.Length; ListItem++)
                                    {
                                        // On a match, P240 selects that entry and the P108 and
                                        // P107 defaults follow it. If nothing matches,
                                        // CurrentIndex and those defaults keep their previous
                                        // values.
                                        if (p_1 == ListParameters[1][(int)LI_G2.P240].ParameterList[ListItem])
                                        {
                                            ListParameters[1][(int)LI_G2.P240].CurrentIndex = ListItem;
                                            WriteRangePara_Default_DV(0, (int)RI_G1.P108, RatingData[ListItem][0]);
                                            // The voltage text loses its unit letter, so "230V"
                                            // becomes the default "230" of P107.
                                            WriteRangePara_Default_DV(0, (int)RI_G1.P107, powerRating.Voltage.Replace("V", ""));
                                            break;
                                        }
                                    }
                                    continue;
                                default:
                                    ListParameters[sI][li].CurrentIndex = ListParameters[sI][li].InternalValue_CurrentValue;
                                    continue;
                            }

                        default:
                            {
                                // Groups other than 1 and 2 take the raw value as the index. Using
                                // break here leaves only the switch, so the loop continues exactly
                                // as the continue statements above do.
                                ListParameters[sI][li].CurrentIndex = (ListParameters[sI][li].InternalValue_CurrentValue);
                                break;
                            }

                    }
                }
            }
        }

		/// <summary>
		/// Rebuilds a saved parameter set: definitions and defaults first, then descriptions, then
		/// the values stored in the file.
		/// </summary>
		public  ParaDoc_GP(string dataFromFile,string FileDirectory,string FileName,int fileVersion)
			:base(dataFromFile,FileDirectory,FileName,fileVersion)
		{
            Initialize_NecessaryVariables();

			Initialize_ParaSet();
			Load_LanguageDescription();		
			// Runs after Initialize_ParaSet so the file values replace the defaults rather than
			// being replaced by them.
			Read_ParaSet_File();

            // Size and voltage are derived after the file is read, because Set_CorrectP224ParaList
            // on the next step depends on both.
            ParaSetSize = Get_SizeNO();
            ParaSetVoltage = Get_Voltage();

            // ResetDefault is false, so the P224 choice stored in the file is kept while the list
            // text is matched to P109.
            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)),false);

		}
		
		
        /// <summary>
        /// Reads values through the base class and then upgrades sets saved in older file formats.
        /// </summary>
        protected override void Read_ParaSet_File()
        {
            base.Read_ParaSet_File();

            // Versions up to and including 200 get ".0" appended to P231 and P234, so "100"
            // becomes "100.0" and the strings match the one-decimal format used by this version.
            if (ParaFileVersion <= 200)
            {
                // Convert the intenger para to float para
                RangeParameters[1][(int)RI_G2.P231].DefaultValue += ".0";
                RangeParameters[1][(int)RI_G2.P231].MaxValue += ".0";
                RangeParameters[1][(int)RI_G2.P231].MinValue += ".0";
                RangeParameters[1][(int)RI_G2.P231].CurrentValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].DefaultValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].MaxValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].MinValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].CurrentValue += ".0";
            }
            // Only versions strictly below 200 stored P240 as an index into the older
            // ParaDoc_Drive.PowerRatingList_kW_V104 order. The stored index is translated into the
            // current order by comparing entry texts.
            if (ParaFileVersion < 200)
            {
                // There is no break, so the last matching entry wins. If no entry matches, the old
                // index is left in place.
                int itemIndex = ListParameters[1][(int)LI_G2.P240].CurrentIndex;
                string p = ParaDoc_Drive.PowerRatingList_kW_V104[itemIndex];
                for (int ratingItem = 0; ratingItem < PowerRatingList_kW.Length; ratingItem++)
                {
                    if (p == PowerRatingList_kW[ratingItem])
                    {
                        ListParameters[1][(int)LI_G2.P240].CurrentIndex = ratingItem;
                    }
                }
            }
        }

        /// <summary>
        /// An exact, case-sensitive string comparison with the currently selected P240 text; any
        /// difference in spacing or units gives false.
        /// </summary>
        public override bool Judge_PowerRatingCompatible(string FoundPowerRating)
		{
      
            if (FoundPowerRating == ListParameters[1][(int)LI_G2.P240].ParameterList[ListParameters[1][(int)LI_G2.P240].CurrentIndex])
            {
                return true;
            }	
			return false;
		}
        
		
		/// <summary>
		/// Group 2 parameters 40, 121 and 141 are never downloaded. The split low halves reach the
		/// drive inside the packed 12 and 14 values that ModifySpecial_WritePara builds.
		/// </summary>
		public override bool Judge_TransferPara_DownloadParaSet(int GroupNO, int ParaNO)
		{
			switch (GroupNO)
			{
				case 2:  //Group 2
					switch (ParaNO)
					{
                        case 40:
                        case 121:
                        case 141:
						return false;	
					}
					break;
			}
			
		
			return true;
		}
		
		/// <summary>
		/// P227's display value is always an integer string, because Convert_Edit_String formats it
		/// with no decimals, so Convert.ToInt32 can parse it.
		/// </summary>
		public override int Get_AddressParaValue()
		{
			return Convert.ToInt32(RangeParameters[1][(int)RI_G2.P227].CurrentValue);
		}
		
		/// <summary>
		/// Sizes every per-group array for this model and loads the default description texts. It
		/// must run before any parameter is initialized or read from a file.
		/// </summary>
		private void Initialize_NecessaryVariables()
		{
			
            // Each count must equal the number of members in the matching RI_G* and LI_G* enum, or
            // the enum ordinals would index past the end of the arrays.
            NUMBER_RANGEPARAS = new int[]{10,24,6,2};
            NUMBER_LISTPARAS = new int[]{8,18,4,8};

		    // Totals are 18, 42, 10 and 10 rows, which is exactly the number of row cases that
		    // Get_ParaIndex maps for groups 1 to 4.
		    NUMBER_PARAS = new int[] {NUMBER_RANGEPARAS[0]+NUMBER_LISTPARAS[0],
            NUMBER_RANGEPARAS[1]+NUMBER_LISTPARAS[1],
			NUMBER_RANGEPARAS[2]+NUMBER_LISTPARAS[2],
            NUMBER_RANGEPARAS[3]+NUMBER_LISTPARAS[3]
                                      };

			ImportLangText LangText = new ImportLangText(DescriptionText_Default, 4);
            int i;
            for (i = 0; i < NUMBER_GROUPS; i++)
            {
				ShortDescription_Default[i] = LangText.Get_ShortDescription(i);
			    LongDescription_Default[i] = LangText.Get_LongDescription(i);
			}
            // Group 0 has a fixed 31 description entries; Load_LanguageDescription uses the same
            // count.
            for (i = 0; i < 31; i++) //Record the group0 information
			{
				Group0ShortDescription_Default[i] = LangText.Get_Group0ShortDescription(i);
				Group0LongDescription_Default[i] = LangText.Get_Group0LongDescription(i);

			}

            // Descriptions are sized per row, not per kind, because
            // ListView_ParameterSet_CreateItems looks them up by row position.
            for (i = 0; i < ShortDescription_Current.Length; i++)
				ShortDescription_Current[i] = new String[NUMBER_PARAS[i]];
            for (i = 0; i < LongDescription_Current.Length; i++)
				LongDescription_Current[i] = new String[NUMBER_PARAS[i]];
            for (i = 0; i < RangeParameters.Length; i++)
				RangeParameters[i] = new RangeParameter[NUMBER_RANGEPARAS[i]];
            for (i = 0; i < ListParameters.Length;i++)
				ListParameters[i] = new ListParameter[NUMBER_LISTPARAS[i]];

            // Groups 1 to 3 mark no reserved entries with -1. Group 4 lists parameters 1 and 3 to
            // 8, the same ones whose list holds only RESERVED in Initialize_ListParas_G4.
            Para_Reserved[0] = new int[] { -1};
            Para_Reserved[1] = new int[] { -1};
            Para_Reserved[2] = new int[] { -1};
            Para_Reserved[3] = new int[] { 1,3,4,5,6,7,8};
		}
		
		/// <summary>
		/// Installs the P224 choice list that suits the drive size, voltage and the P109 value
		/// passed in. The list's default index is updated, and the current index is also reset when
		/// ResetDefault is true. For any other combination, such as size 1 with a voltage other
		/// than VOLTAGE_230, nothing is written.
		/// </summary>
		private void Set_CorrectP224ParaList(int p109Value,bool ResetDefault)
		{
			// Sizes 1 and 2 at 230 V use five bands of P109. For example, 400 falls in the "<=
			// 500" band and gets P224List_S1_S2_230[1].
			if(ParaSetSize == 1||ParaSetSize == 2)
			{
				if(ParaSetVoltage == VOLTAGE_230)
				{
					if(p109Value <= 250)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[0]);
					}
					else if(p109Value <= 500)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[1]);
					}
					else if(p109Value <= 1000)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[2]);
					}
					else if(p109Value <= 1500)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[3]);
					}
					else
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[4]);
					}
                    // The default index is set for every band of this size and voltage. The
                    // current index changes only when ResetDefault is true, so values loaded from
                    // a file survive.
                    WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[0]);
					
					if(ResetDefault)
					{
                        WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[0]);
					}
					return;
				}
			}
			// Reached only for size 2 at 400 or 460 V, since 230 V has already returned above.
			if(ParaSetSize == 2)
			{
				if(ParaSetVoltage == VOLTAGE_400 ||ParaSetVoltage == VOLTAGE_460)
				{
					if(p109Value <= 250)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[0]);
					}
					else if(p109Value <= 500)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[1]);
					}
					else if(p109Value <= 1000)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[2]);
					}
					else if(p109Value <= 1500)
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[3]);
					}
					else
					{
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[4]);
					}
                    WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[1]);
					if(ResetDefault)
					{
                        WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[1]);
					}
					return;
				}
			}
			// Sizes 3 and 4 use four bands; anything above 1000 uses entry 3. Any voltage is
			// accepted here.
			if(ParaSetSize == 3 || ParaSetSize == 4)
			{
				if(p109Value <= 250)
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[0]);
				}
				else if(p109Value <= 500)
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[1]);
				}
				else if(p109Value <= 1000)
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[2]);
				}
				else
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[3]);
				}
                WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[2]);
				
				if(ResetDefault)
				{
                    WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[2]);
				}
			}
			else if(ParaSetSize == 5 || ParaSetSize == 6)
			{
				// Sizes 5 and 6 use three bands; anything above 500 uses entry 2.
				if(p109Value <= 250)
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[0]);
				}
				else if(p109Value <= 500)
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[1]);
				}
				else
				{
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[2]);
				}
                WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[3]);
				
				if(ResetDefault)
				{
                    WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[3]);
				}
			}
		}
		
		/// <summary>
		/// Loads descriptions for the chosen language. If the language file fails to load, it falls
		/// back to the default language, shows the error and stores the fallback in the
		/// configuration. Every path ends by copying the short group 0 descriptions into
		/// Group0Parameters.
		/// </summary>
		public override void Load_LanguageDescription()
		{
			if(Language == LANGUAGEDEFAULT)
			{
				Load_LanguageDescription_Default();
			}
			else
			{
				try
				{
					// The argument 4 is passed exactly as to ImportLangText in
					// Initialize_NecessaryVariables.
					Load_LanguageDescription_Other(4);
				}
				catch(Exception exce)
				{
					// Switches to the default language before the recursive call, so the retry
					// takes the default branch and cannot fail into this handler again.
					language = LANGUAGEDEFAULT;
					Load_LanguageDescription();
					MessageBox.Show(exce.Message + "\nLoad language description file failed. Default language description will be loaded.", "LORBEVEL DriveManager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					MainForm.Configurations.Language = language;
				}
			}
            // Runs on every path, including after the fallback, so Group0Parameters always
            // receives the text of the language now in effect.
            for (int i = 0; i < 31; i++) //Record the group0 information
			{
				Group0Parameters[i].Description = ReadGroup0ShortDescription(i);
			}
		}
		
		/// <summary>
		/// Range definitions are created before list definitions. Both must exist before
		/// descriptions are loaded or a file is read.
		/// </summary>
		private void Initialize_ParaSet()
		{
			Initialize_RangeParas();
			Initialize_ListParas();
		}
		
		private void Initialize_RangeParas()
		{
			Initialize_RangeParas_G1();
			Initialize_RangeParas_G2();
			Initialize_RangeParas_G3();
			Initialize_RangeParas_G4();			
			// Every range parameter starts at its default value.
			for (int i = 0; i < NUMBER_GROUPS; i++)
			{
				for (int j = 0; j < RangeParameters[i].Length; j++)
				{
					// Copies the string reference, so the current value starts out equal to the
					// default and ListView_ParameterSet_CreateItems shows no "*" marker.
					RangeParameters[i][j].CurrentValue = RangeParameters[i][j].DefaultValue;
				}
			}
		}
		
		/// <summary>
		/// Fills group 1 range parameters. Frequency limits depend on PowerUnit: "kW" gives 50 Hz
		/// based values and any other unit gives 60 Hz based values.
		/// </summary>
		private void Initialize_RangeParas_G1()
		{
			RangeParameters[0][(int)RI_G1.P101].DefaultValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[0][(int)RI_G1.P101].MaxValue = PowerUnit == "kW" ? "250.0" : "300.0";
			RangeParameters[0][(int)RI_G1.P101].MinValue = "0.0";
			RangeParameters[0][(int)RI_G1.P101].ParameterUnit = HZ;
			RangeParameters[0][(int)RI_G1.P101].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P101].ParaNO = 1;
            
			RangeParameters[0][(int)RI_G1.P102].DefaultValue = "0.0";
			// P102's maximum equals P101's default. ModifyParaSet keeps P102's maximum tied to
			// P101 whenever P101 changes.
			RangeParameters[0][(int)RI_G1.P102].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[0][(int)RI_G1.P102].MinValue = "0.0";
			RangeParameters[0][(int)RI_G1.P102].ParameterUnit = HZ;
			RangeParameters[0][(int)RI_G1.P102].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P102].ParaNO = 2;
			
			// P103 and P104 use one decimal place, matching the multiply-by-10 case in
			// Convert_RangePara_DV_IV.
			RangeParameters[0][(int)RI_G1.P103].DefaultValue = "5.0";
			RangeParameters[0][(int)RI_G1.P103].MaxValue = "3000";
			RangeParameters[0][(int)RI_G1.P103].MinValue = "0.0";
			RangeParameters[0][(int)RI_G1.P103].ParameterUnit = "s";
			RangeParameters[0][(int)RI_G1.P103].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P103].ParaNO = 3;
            
			RangeParameters[0][(int)RI_G1.P104].DefaultValue = "5.0";
			RangeParameters[0][(int)RI_G1.P104].MaxValue = "3000";
			RangeParameters[0][(int)RI_G1.P104].MinValue = "0.0";
			RangeParameters[0][(int)RI_G1.P104].ParameterUnit = "s";
			RangeParameters[0][(int)RI_G1.P104].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P104].ParaNO = 4;
			
			// These voltage limits hold until P240 changes, after which ModifyParaSet rewrites
			// P107's current value, default and maximum.
			RangeParameters[0][(int)RI_G1.P107].DefaultValue = "230";
			RangeParameters[0][(int)RI_G1.P107].MaxValue = "250";
			RangeParameters[0][(int)RI_G1.P107].MinValue = "20";
			RangeParameters[0][(int)RI_G1.P107].ParameterUnit = "V";
			RangeParameters[0][(int)RI_G1.P107].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P107].ParaNO = 7;
			
			// Current limits equal RatingData row 1, the row of P240's default index.
			RangeParameters[0][(int)RI_G1.P108].DefaultValue = "4.3";
			RangeParameters[0][(int)RI_G1.P108].MaxValue = "4.3";
			RangeParameters[0][(int)RI_G1.P108].MinValue = "0.8";
			RangeParameters[0][(int)RI_G1.P108].ParameterUnit = "A";
			RangeParameters[0][(int)RI_G1.P108].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P108].ParaNO = 8;
			
			// P109 has no decimals, so ModifyParaSet and Get_S_P_Factor can parse it with
			// Convert.ToInt32.
			RangeParameters[0][(int)RI_G1.P109].DefaultValue = PowerUnit == "kW" ? "50" : "60";
			RangeParameters[0][(int)RI_G1.P109].MaxValue = "1000";
			RangeParameters[0][(int)RI_G1.P109].MinValue = "25";
			RangeParameters[0][(int)RI_G1.P109].ParameterUnit = HZ;
			RangeParameters[0][(int)RI_G1.P109].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P109].ParaNO = 9;
			
			// Default "0" lies below the minimum of 375, but Check_InputValueRange accepts 0 for
			// this parameter; "0" is how the class marks Hz mode.
			RangeParameters[0][(int)RI_G1.P110].DefaultValue = "0";
			RangeParameters[0][(int)RI_G1.P110].MaxValue = "3000";
			RangeParameters[0][(int)RI_G1.P110].MinValue = "375";
			RangeParameters[0][(int)RI_G1.P110].ParameterUnit = RPM;
			RangeParameters[0][(int)RI_G1.P110].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P110].ParaNO = 10;
			
			RangeParameters[0][(int)RI_G1.P111].DefaultValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[0][(int)RI_G1.P111].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			// The minimum mirrors the maximum, so "50.0" gives "-50.0". ModifyParaSet repeats this
			// whenever P101 changes.
			RangeParameters[0][(int)RI_G1.P111].MinValue = "-" + RangeParameters[0][(int)RI_G1.P111].MaxValue;
			RangeParameters[0][(int)RI_G1.P111].ParameterUnit = HZ;
			RangeParameters[0][(int)RI_G1.P111].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P111].ParaNO = 11;
			
			// P114's value is compared with P237 in Judge_ExtendParaAcc.
			RangeParameters[0][(int)RI_G1.P114].DefaultValue = "0";
			RangeParameters[0][(int)RI_G1.P114].MaxValue = "30000";
			RangeParameters[0][(int)RI_G1.P114].MinValue = "0";
			RangeParameters[0][(int)RI_G1.P114].ParameterUnit = null;
			RangeParameters[0][(int)RI_G1.P114].GroupNO = 1;
			RangeParameters[0][(int)RI_G1.P114].ParaNO = 14;
		}
		
		/// <summary>
		/// Fills group 2 range parameters, including both halves of the P212 and P214 pairs.
		/// </summary>
		private void Initialize_RangeParas_G2()
		{
			RangeParameters[1][(int)RI_G2.P201].DefaultValue = "0";
			RangeParameters[1][(int)RI_G2.P201].MaxValue = "22";
			RangeParameters[1][(int)RI_G2.P201].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P201].ParameterUnit = null;
			RangeParameters[1][(int)RI_G2.P201].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P201].ParaNO = 1;
			
			RangeParameters[1][(int)RI_G2.P202].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P202].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			// P202 to P208 get symmetric limits such as -50.0 to 50.0. P209 and P210 below keep a
			// minimum of 0.0, matching ModifyParaSet's loops over indexes 1 to 7 and 1 to 9.
			RangeParameters[1][(int)RI_G2.P202].MinValue = "-" + RangeParameters[1][(int)RI_G2.P202].MaxValue;
			RangeParameters[1][(int)RI_G2.P202].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P202].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P202].ParaNO = 2;
			
			RangeParameters[1][(int)RI_G2.P203].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P203].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P203].MinValue = "-" + RangeParameters[1][(int)RI_G2.P203].MaxValue;
			RangeParameters[1][(int)RI_G2.P203].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P203].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P203].ParaNO = 3;
			
			RangeParameters[1][(int)RI_G2.P204].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P204].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P204].MinValue = "-" + RangeParameters[1][(int)RI_G2.P204].MaxValue;
			RangeParameters[1][(int)RI_G2.P204].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P204].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P204].ParaNO = 4;
			
			RangeParameters[1][(int)RI_G2.P205].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P205].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P205].MinValue = "-" + RangeParameters[1][(int)RI_G2.P205].MaxValue;
			RangeParameters[1][(int)RI_G2.P205].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P205].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P205].ParaNO = 5;
			
			RangeParameters[1][(int)RI_G2.P206].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P206].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P206].MinValue = "-" + RangeParameters[1][(int)RI_G2.P206].MaxValue;
			RangeParameters[1][(int)RI_G2.P206].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P206].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P206].ParaNO = 6;
			
			RangeParameters[1][(int)RI_G2.P207].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P207].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P207].MinValue = "-" + RangeParameters[1][(int)RI_G2.P207].MaxValue;
			RangeParameters[1][(int)RI_G2.P207].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P207].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P207].ParaNO = 7;
			
			RangeParameters[1][(int)RI_G2.P208].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P208].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P208].MinValue = "-" + RangeParameters[1][(int)RI_G2.P208].MaxValue;
			RangeParameters[1][(int)RI_G2.P208].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P208].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P208].ParaNO = 8;
			
			RangeParameters[1][(int)RI_G2.P209].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P209].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P209].MinValue = "0.0";
			RangeParameters[1][(int)RI_G2.P209].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P209].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P209].ParaNO = 9;
			
			RangeParameters[1][(int)RI_G2.P210].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P210].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[1][(int)RI_G2.P210].MinValue = "0.0";
			RangeParameters[1][(int)RI_G2.P210].ParameterUnit = HZ;
			RangeParameters[1][(int)RI_G2.P210].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P210].ParaNO = 10;
			
			// The H half carries drive number 12 and its L partner below carries 121. Both start
			// at 100 percent, so the packed value of the pair begins at 25700.
			RangeParameters[1][(int)RI_G2.P212H].DefaultValue = "100";
			RangeParameters[1][(int)RI_G2.P212H].MaxValue = "100";
			RangeParameters[1][(int)RI_G2.P212H].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P212H].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P212H].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P212H].ParaNO = 12;
			
			RangeParameters[1][(int)RI_G2.P214H].DefaultValue = "100";
			RangeParameters[1][(int)RI_G2.P214H].MaxValue = "100";
			RangeParameters[1][(int)RI_G2.P214H].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P214H].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P214H].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P214H].ParaNO = 14;
			
			// One decimal place, converted with the multiply-by-10 case.
			RangeParameters[1][(int)RI_G2.P216].DefaultValue = "0.2";
			RangeParameters[1][(int)RI_G2.P216].MaxValue = "60";
			RangeParameters[1][(int)RI_G2.P216].MinValue = "0.0";
			RangeParameters[1][(int)RI_G2.P216].ParameterUnit = "s";
			RangeParameters[1][(int)RI_G2.P216].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P216].ParaNO = 16;
			
			RangeParameters[1][(int)RI_G2.P220].DefaultValue = "0";
			RangeParameters[1][(int)RI_G2.P220].MaxValue = "60";
			RangeParameters[1][(int)RI_G2.P220].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P220].ParameterUnit = "s";
			RangeParameters[1][(int)RI_G2.P220].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P220].ParaNO = 20;
			
			// Three decimal places, matching the multiply-by-1000 case.
			RangeParameters[1][(int)RI_G2.P221].DefaultValue = "0.000";
			RangeParameters[1][(int)RI_G2.P221].MaxValue = "30.000";
			RangeParameters[1][(int)RI_G2.P221].MinValue = "0.000";
			RangeParameters[1][(int)RI_G2.P221].ParameterUnit = null;
			RangeParameters[1][(int)RI_G2.P221].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P221].ParaNO = 21;
			
			RangeParameters[1][(int)RI_G2.P225].DefaultValue = "30";
			RangeParameters[1][(int)RI_G2.P225].MaxValue = "3000";
			RangeParameters[1][(int)RI_G2.P225].MinValue = "0.0";
			RangeParameters[1][(int)RI_G2.P225].ParameterUnit = "s";
			RangeParameters[1][(int)RI_G2.P225].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P225].ParaNO = 25;
			
			// P227 is the parameter that Judge_AddressParameter and Get_AddressParaValue treat as
			// the drive's address.
			RangeParameters[1][(int)RI_G2.P227].DefaultValue = "1";
			RangeParameters[1][(int)RI_G2.P227].MaxValue = "63";
			RangeParameters[1][(int)RI_G2.P227].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P227].ParameterUnit = null;
			RangeParameters[1][(int)RI_G2.P227].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P227].ParaNO = 27;
			
			// P229, P231, P232 and P234 carry one decimal place. P231 and P234 are the two that
			// Read_ParaSet_File upgrades in older files.
			RangeParameters[1][(int)RI_G2.P229].DefaultValue = "100.0";
			RangeParameters[1][(int)RI_G2.P229].MaxValue = "500.0";
			RangeParameters[1][(int)RI_G2.P229].MinValue = "0.0";
			RangeParameters[1][(int)RI_G2.P229].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P229].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P229].ParaNO = 29;
			
			RangeParameters[1][(int)RI_G2.P231].DefaultValue = "100.0";
			RangeParameters[1][(int)RI_G2.P231].MaxValue = "500.0";
			RangeParameters[1][(int)RI_G2.P231].MinValue = "0.0";
			RangeParameters[1][(int)RI_G2.P231].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P231].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P231].ParaNO = 31;
			
			RangeParameters[1][(int)RI_G2.P232].DefaultValue = "0.0";
			RangeParameters[1][(int)RI_G2.P232].MaxValue = "500.0";
			RangeParameters[1][(int)RI_G2.P232].MinValue = "-500.0";
			RangeParameters[1][(int)RI_G2.P232].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P232].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P232].ParaNO = 32;
			
			RangeParameters[1][(int)RI_G2.P234].DefaultValue = "100.0";
			RangeParameters[1][(int)RI_G2.P234].MaxValue = "500.0";
			RangeParameters[1][(int)RI_G2.P234].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P234].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P234].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P234].ParaNO = 34;
			
			// Default value of the code compared with P114 in Judge_ExtendParaAcc.
			RangeParameters[1][(int)RI_G2.P237].DefaultValue = "101";
			RangeParameters[1][(int)RI_G2.P237].MaxValue = "9999";
			RangeParameters[1][(int)RI_G2.P237].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P237].ParameterUnit = null;
			RangeParameters[1][(int)RI_G2.P237].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P237].ParaNO = 37;
			
			// The L halves use made-up numbers 141 and 121, which the display code shows as
			// "P2-14L" and "P2-12L" and which are never sent to the drive on their own.
			RangeParameters[1][(int)RI_G2.P214L].DefaultValue = "100";
			RangeParameters[1][(int)RI_G2.P214L].MaxValue = "100";
			RangeParameters[1][(int)RI_G2.P214L].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P214L].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P214L].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P214L].ParaNO = 141;
			
			RangeParameters[1][(int)RI_G2.P212L].DefaultValue = "100";
			RangeParameters[1][(int)RI_G2.P212L].MaxValue = "100";
			RangeParameters[1][(int)RI_G2.P212L].MinValue = "0";
			RangeParameters[1][(int)RI_G2.P212L].ParameterUnit = "%";
			RangeParameters[1][(int)RI_G2.P212L].GroupNO = 2;
			RangeParameters[1][(int)RI_G2.P212L].ParaNO = 121;
		}
		
		/// <summary>
		/// Fills group 3 range parameters.
		/// </summary>
		private void Initialize_RangeParas_G3()
		{
			RangeParameters[2][(int)RI_G3.P301].DefaultValue = "2.0";
			RangeParameters[2][(int)RI_G3.P301].MaxValue = "30.0";
			RangeParameters[2][(int)RI_G3.P301].MinValue = "0.1";
			RangeParameters[2][(int)RI_G3.P301].ParameterUnit = null;
			RangeParameters[2][(int)RI_G3.P301].GroupNO = 3;
			RangeParameters[2][(int)RI_G3.P301].ParaNO = 1;
			
			RangeParameters[2][(int)RI_G3.P302].DefaultValue = "1.0";
			RangeParameters[2][(int)RI_G3.P302].MaxValue = "30.0";
			RangeParameters[2][(int)RI_G3.P302].MinValue = "0.1";
			RangeParameters[2][(int)RI_G3.P302].ParameterUnit = "s";
			RangeParameters[2][(int)RI_G3.P302].GroupNO = 3;
			RangeParameters[2][(int)RI_G3.P302].ParaNO = 2;
			
			// Two decimal places, matching the multiply-by-100 case.
			RangeParameters[2][(int)RI_G3.P303].DefaultValue = "0.00";
			RangeParameters[2][(int)RI_G3.P303].MaxValue = "1.00";
			RangeParameters[2][(int)RI_G3.P303].MinValue = "0.00";
			RangeParameters[2][(int)RI_G3.P303].ParameterUnit = "s";
			RangeParameters[2][(int)RI_G3.P303].GroupNO = 3;
			RangeParameters[2][(int)RI_G3.P303].ParaNO = 3;
			
			RangeParameters[2][(int)RI_G3.P306].DefaultValue = "0.0";
			RangeParameters[2][(int)RI_G3.P306].MaxValue = "100.0";
			RangeParameters[2][(int)RI_G3.P306].MinValue = "0.0";
			RangeParameters[2][(int)RI_G3.P306].ParameterUnit = "%";
			RangeParameters[2][(int)RI_G3.P306].GroupNO = 3;
			RangeParameters[2][(int)RI_G3.P306].ParaNO = 6;
			
			// P307 and P308 bound each other: ModifyParaSet makes P307 the maximum of P308 and
			// P308 the minimum of P307.
			RangeParameters[2][(int)RI_G3.P307].DefaultValue = "100";
			RangeParameters[2][(int)RI_G3.P307].MaxValue = "100";
			RangeParameters[2][(int)RI_G3.P307].MinValue = "0";
			RangeParameters[2][(int)RI_G3.P307].ParameterUnit = "%";
			RangeParameters[2][(int)RI_G3.P307].GroupNO = 3;
			RangeParameters[2][(int)RI_G3.P307].ParaNO = 7;
			
			RangeParameters[2][(int)RI_G3.P308].DefaultValue = "0";
			RangeParameters[2][(int)RI_G3.P308].MaxValue = "100";
			RangeParameters[2][(int)RI_G3.P308].MinValue = "0";
			RangeParameters[2][(int)RI_G3.P308].ParameterUnit = "%";
			RangeParameters[2][(int)RI_G3.P308].GroupNO = 3;
			RangeParameters[2][(int)RI_G3.P308].ParaNO = 8;
		}
		
		/// <summary>
		/// Fills the two group 4 range parameters. P409's maximum later follows P109, and P410's
		/// maximum follows P107.
		/// </summary>
		private void Initialize_RangeParas_G4()
		{
			
			RangeParameters[3][(int)RI_G4.P409].DefaultValue = "0.0";
			RangeParameters[3][(int)RI_G4.P409].MaxValue = PowerUnit == "kW" ? "50.0" : "60.0";
			RangeParameters[3][(int)RI_G4.P409].MinValue = "0.0";
			RangeParameters[3][(int)RI_G4.P409].ParameterUnit = HZ;
			RangeParameters[3][(int)RI_G4.P409].GroupNO = 4;
			RangeParameters[3][(int)RI_G4.P409].ParaNO = 9;
			
			RangeParameters[3][(int)RI_G4.P410].DefaultValue = "0";
			// The 230 here is only a start value. Changing P107 rewrites this maximum through
			// ModifyParaSet.
			RangeParameters[3][(int)RI_G4.P410].MaxValue = "230";
			RangeParameters[3][(int)RI_G4.P410].MinValue = "0";
			RangeParameters[3][(int)RI_G4.P410].ParameterUnit = "V";
			RangeParameters[3][(int)RI_G4.P410].GroupNO = 4;
			RangeParameters[3][(int)RI_G4.P410].ParaNO = 10;
        
        }
        
		/// <summary>
		/// List definitions are created first, and then every list starts at its default index.
		/// </summary>
		private void Initialize_ListParas()
		{
			Initialize_ListParas_G1();
            Initialize_ListParas_G2();
			Initialize_ListParas_G3();
			Initialize_ListParas_G4();
									
			for (int i = 0; i < NUMBER_GROUPS; i++)
			{
				for (int j = 0; j < ListParameters[i].Length; j++)
				{
					ListParameters[i][j].CurrentIndex = ListParameters[i][j].DefaultIndex;
				}
			}
		}
		
		/// <summary>
		/// Fills group 1 list parameters, including the packed trip log and its four display slots.
		/// </summary>
		private void Initialize_ListParas_G1()
		{
            ListParameters[0][(int)LI_G1.P105].ParameterList = new string[]{
            "0: Ramp to stop (mains ride thro)",
            "1: Coast to stop",
            "2: Ramp to stop (Fast-Stop mode)",
            };
            ListParameters[0][(int)LI_G1.P105].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P105].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P105].ParaNO = 5;
            ListParameters[0][(int)LI_G1.P105].DefaultIndex = 0;
           
            ListParameters[0][(int)LI_G1.P106].ParameterList = new string[]{
            "0: Disabled",
            "1: Enabled"
            };
            ListParameters[0][(int)LI_G1.P106].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P106].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P106].ParaNO = 6;
            ListParameters[0][(int)LI_G1.P106].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P112].ParameterList = new string[]{
            "0: Terminal control",
            "1: Keypad control (fwd only)",
            "2: Keypad control (fwd/rev)",
            "3: Enable User PID control",
            "4: Enable Modbus control"
            };
            ListParameters[0][(int)LI_G1.P112].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P112].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P112].ParaNO = 12;
            ListParameters[0][(int)LI_G1.P112].DefaultIndex = 0;

            // Holds only the raw trip log value. Its single entry is a caption, and it is
            // read-only and never sent as a command.
            ListParameters[0][(int)LI_G1.P1130].ParameterList =new string[]{
            "Trip log"
            };
            ListParameters[0][(int)LI_G1.P1130].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1130].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1130].ParaNO = 13;          
            ListParameters[0][(int)LI_G1.P1130].DefaultIndex = 0;

            // Each trip slot has 16 entries, so every 4-bit field value from 0 to 15 selects an
            // entry.
            ListParameters[0][(int)LI_G1.P1131].ParameterList = new string[]{
"1 No fault",
"1 OI-b",
"1 O-I",
"1 E-trip",
"1 O-Uolt",
"1 U-Uolt",
"1 O-t",
"1 U-t",
"1 SPIN-F",
"1 P-deF",
"1 I.t-trP",
"1 Ph-lb",
"1 OL-br",
"1 PS-trP",
"1 SC-trP",
"1 P-LOSS"};

            ListParameters[0][(int)LI_G1.P1131].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1131].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1131].ParaNO = 131;
            ListParameters[0][(int)LI_G1.P1131].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P1132].ParameterList = new string[]{
            "2 No fault",
          "2 OI-b",
            "2 O-I",
            "2 E-trip",
            "2 O-Uolt",
            "2 U-Uolt",
            "2 O-t",
            "2 U-t",
            "2 SPIN-F",
            "2 P-deF",
            "2 I.t-trP",
            "2 Ph-lb",
            "2 OL-br",
            "2 PS-trP",
            "2 SC-trP",
            "2 P-LOSS"};

            ListParameters[0][(int)LI_G1.P1132].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1132].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1132].ParaNO = 132;
            ListParameters[0][(int)LI_G1.P1132].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P1133].ParameterList = new string[]{
"3 No fault",
"3 OI-b",
"3 O-I",
"3 E-trip",
"3 O-Uolt",
"3 U-Uolt",
"3 O-t",
"3 U-t",
"3 SPIN-F",
"3 P-deF",
"3 I.t-trP",
"3 Ph-lb",
"3 OL-br",
"3 PS-trP",
"3 SC-trP",
"3 P-LOSS"};

            ListParameters[0][(int)LI_G1.P1133].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1133].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1133].ParaNO = 133;
            ListParameters[0][(int)LI_G1.P1133].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P1134].ParameterList = new string[]{
            "4 No fault",
            "4 OI-b",
            "4 O-I",
            "4 E-trip",
            "4 O-Uolt",
            "4 U-Uolt",
            "4 O-t",
            "4 U-t",
            "4 SPIN-F",
            "4 P-deF",
            "4 I.t-trP",
            "4 Ph-lb",
            "4 OL-br",
            "4 PS-trP",
            "4 SC-trP",
            "4 P-LOSS"};
            ListParameters[0][(int)LI_G1.P1134].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1134].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1134].ParaNO = 134;
            ListParameters[0][(int)LI_G1.P1134].DefaultIndex = 0;
		}
        /// <summary>
        /// Fills group 2 list parameters. P224 and P240 get lists that are later replaced to suit
        /// the rating and P109.
        /// </summary>
        private void Initialize_ListParas_G2()
        {

            // ModifyParaSet resets P212H's maximum from this choice: indexes 4 and 6 give 100,
            // index 5 gives 200, and other indexes keep the previous maximum.
            ListParameters[1][(int)LI_G2.P211].ParameterList = new string[]{
            "0: Drive Enabled",
            "1: Drive healthy",
            "2: Motor at target speed",
            "3: Motor speed > 0",
            "4: Motor speed > limit",
            "5: Motor current > limit",
            "6: PID feedback > limit",
            "7: Motor Speed",
            "8: Motor current",
            "9: Motor power (kW)"
            };
            ListParameters[1][(int)LI_G2.P211].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P211].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P211].ParaNO = 11;
            ListParameters[1][(int)LI_G2.P211].DefaultIndex = 7;

            // Same rule as P211, applied to the P214 pair.
            ListParameters[1][(int)LI_G2.P213].ParameterList = new string[]{
            "0: Drive Enabled",
            "1: Drive healthy",
            "2: Motor at target speed",
            "3: Motor speed > 0",
            "4: Motor speed > limit",
            "5: Motor current > limit",
            "6: PID Analog In > limit"
            };
            ListParameters[1][(int)LI_G2.P213].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P213].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P213].ParaNO = 13;
            ListParameters[1][(int)LI_G2.P213].DefaultIndex = 1;

            ListParameters[1][(int)LI_G2.P215].ParameterList = new string[]{
            "0: Normally Open (NO)",
            "1: Normally Closed (NC)"
            
            };
            ListParameters[1][(int)LI_G2.P215].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P215].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P215].ParaNO = 15;
            ListParameters[1][(int)LI_G2.P215].DefaultIndex = 0;
            
            ListParameters[1][(int)LI_G2.P217].ParameterList = new string[]{
            "Edge - r",
            "Auto - 0",
            "Auto - 1",
            "Auto - 2",
            "Auto - 3",
            "Auto - 4",
            "Auto - 5"
            };
            ListParameters[1][(int)LI_G2.P217].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P217].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P217].ParaNO = 17;
            ListParameters[1][(int)LI_G2.P217].DefaultIndex = 1;
   
            ListParameters[1][(int)LI_G2.P218].ParameterList = new string[]{
            "0: Disable",
            "1: Enable"
            };
            ListParameters[1][(int)LI_G2.P218].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P218].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P218].ParaNO = 18;
            ListParameters[1][(int)LI_G2.P218].DefaultIndex = 0;
               
            ListParameters[1][(int)LI_G2.P219].ParameterList = new string[]{
            "0: Minimum speed",
            "1: previous speed",
            "2: 0Hz (Auto-run)",
            "3: Previous speed (Auto-run)"
            };
            ListParameters[1][(int)LI_G2.P219].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P219].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P219].ParaNO = 19;
            ListParameters[1][(int)LI_G2.P219].DefaultIndex = 1;
            
            ListParameters[1][(int)LI_G2.P222].ParameterList = new string[]{
            "0: 2nd analog input",
            "1: Speed"
            };
            ListParameters[1][(int)LI_G2.P222].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P222].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P222].ParaNO = 22;
            ListParameters[1][(int)LI_G2.P222].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P223].ParameterList = new string[]{
            "0: Disable",
            "1: Enable + low braking power",
            "2: Enable + high braking power",
            "3: Enable + no protection"
            };
            ListParameters[1][(int)LI_G2.P223].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P223].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P223].ParaNO = 23;
            ListParameters[1][(int)LI_G2.P223].DefaultIndex = 0;

            // A start list only. Set_CorrectP224ParaList replaces it once the size, voltage and
            // P109 are known.
            ListParameters[1][(int)LI_G2.P224].ParameterList = P224List_S1_S2_230[0];
            ListParameters[1][(int)LI_G2.P224].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P224].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P224].ParaNO = 24;
            ListParameters[1][(int)LI_G2.P224].DefaultIndex = P224_DefaultIndex[0];

            // Default index 4 selects "115200bps".
            ListParameters[1][(int)LI_G2.P226].ParameterList = new string[]
            {
             "9600bps",
             "19200bps",
             "38400bps",
             "57600bps",
             "115200bps"
            };
            ListParameters[1][(int)LI_G2.P226].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P226].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P226].ParaNO = 26;
            ListParameters[1][(int)LI_G2.P226].DefaultIndex = 4;

            ListParameters[1][(int)LI_G2.P228].ParameterList = new string[]{
            "0: Slave mode",
            "1: Master mode"
            };
            ListParameters[1][(int)LI_G2.P228].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P228].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P228].ParaNO = 28;
            ListParameters[1][(int)LI_G2.P228].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P230].ParameterList = new string[]{
            "0...24V",
            "0...10V",
            "-10V...10V",
            "-24V...24V"
            };
            ListParameters[1][(int)LI_G2.P230].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P230].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P230].ParaNO = 30;
            ListParameters[1][(int)LI_G2.P230].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P233].ParameterList = new string[]{
            "0/24V(digital input)",
            "0...10V",
            "4...20mA",
            "0...20mA"
            };
            ListParameters[1][(int)LI_G2.P233].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P233].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P233].ParaNO = 33;
            ListParameters[1][(int)LI_G2.P233].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P235].ParameterList = new string[]{
            "0: Disable",
            "1: Using P2-29 preset scaling value",
            "2: (Slave speed x P2-29) + Bi-An input",
            "3: (Slave speed x P2-29) x Bi-An input"
            };
            ListParameters[1][(int)LI_G2.P235].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P235].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P235].ParaNO = 35;
            ListParameters[1][(int)LI_G2.P235].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P236].ParameterList = new string[]{
            "0...10V",
            "4...20mA",
            "10...0V",
            "20...4mA"};
            ListParameters[1][(int)LI_G2.P236].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P236].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P236].ParaNO = 36;
            ListParameters[1][(int)LI_G2.P236].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P238].ParameterList = new string[]{
            "0: Unlocked",
            "1: Locked"};
            ListParameters[1][(int)LI_G2.P238].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P238].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P238].ParaNO = 38;
            ListParameters[1][(int)LI_G2.P238].DefaultIndex = 0;

            // A placeholder shown until WriteParaSet_ConvertInternalValue writes the real hours
            // and minutes into entry 0.
            ListParameters[1][(int)LI_G2.P239].ParameterList = new string[]{
            "0 hour 0 minute"
            };
            ListParameters[1][(int)LI_G2.P239].ReadOnly = true;
            ListParameters[1][(int)LI_G2.P239].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P239].ParaNO = 39;
            ListParameters[1][(int)LI_G2.P239].DefaultIndex = 0;

            // The unit chosen here decides which rating list P240 indexes. Both lists have the
            // same length and order, so an index stays valid when the unit changes.
            ListParameters[1][(int)LI_G2.P240].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
            ListParameters[1][(int)LI_G2.P240].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P240].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P240].ParaNO = 40;
            ListParameters[1][(int)LI_G2.P240].DefaultIndex = 1;
        }

        /// <summary>
        /// Fills group 3 list parameters.
        /// </summary>
        private void Initialize_ListParas_G3()
        {

            ListParameters[2][(int)LI_G3.P304].ParameterList = new string[]{
            "0: Direct",
            "1: Inverse"
            };
            ListParameters[2][(int)LI_G3.P304].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P304].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P304].ParaNO = 4;
            ListParameters[2][(int)LI_G3.P304].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P305].ParameterList = new string[]{
            "0: Digital",
            "1: Analog"
            };
            ListParameters[2][(int)LI_G3.P305].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P305].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P305].ParaNO = 5;
            ListParameters[2][(int)LI_G3.P305].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P309].ParameterList = new string[]{
            "0: Digital output limits",
            "1: Analog upper limit",
            "2: Analog lower limit",
            "3: PID output + Bipolar analog input"
            };
            ListParameters[2][(int)LI_G3.P309].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P309].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P309].ParaNO = 9;
            ListParameters[2][(int)LI_G3.P309].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P310].ParameterList = new string[]{
            "0: 2nd Analog input",
            "1: Bipolar analog input"};
            ListParameters[2][(int)LI_G3.P310].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P310].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P310].ParaNO = 10;
            ListParameters[2][(int)LI_G3.P310].DefaultIndex = 0;

        }

        /// <summary>
        /// Fills group 4 list parameters. Every entry holding only RESERVED appears in
        /// Para_Reserved[3], and P402 is the only real choice.
        /// </summary>
        private void Initialize_ListParas_G4()
        {

            ListParameters[3][(int)LI_G4.P401].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P401].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P401].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P401].ParaNO = 1;
            ListParameters[3][(int)LI_G4.P401].DefaultIndex = 0;
          
            ListParameters[3][(int)LI_G4.P402].ParameterList = new string[]{
            "0: Disable",
            "1: Enable"};
            // The only non-reserved list in group 4, and it is read-only.
            ListParameters[3][(int)LI_G4.P402].ReadOnly = true;
            ListParameters[3][(int)LI_G4.P402].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P402].ParaNO = 2;
            ListParameters[3][(int)LI_G4.P402].DefaultIndex = 0;
          
            ListParameters[3][(int)LI_G4.P403].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P403].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P403].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P403].ParaNO = 3;
            ListParameters[3][(int)LI_G4.P403].DefaultIndex = 0;
           
            ListParameters[3][(int)LI_G4.P404].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P404].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P404].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P404].ParaNO = 4;
            ListParameters[3][(int)LI_G4.P404].DefaultIndex = 0;
            
            ListParameters[3][(int)LI_G4.P405].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P405].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P405].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P405].ParaNO = 5;
            ListParameters[3][(int)LI_G4.P405].DefaultIndex = 0;
           
            ListParameters[3][(int)LI_G4.P406].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P406].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P406].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P406].ParaNO = 6;
            ListParameters[3][(int)LI_G4.P406].DefaultIndex = 0;

            ListParameters[3][(int)LI_G4.P407].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P407].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P407].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P407].ParaNO = 7;
            ListParameters[3][(int)LI_G4.P407].DefaultIndex = 0;
          
            ListParameters[3][(int)LI_G4.P408].ParameterList = new string[]{
            RESERVED
            };
            ListParameters[3][(int)LI_G4.P408].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P408].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P408].ParaNO = 8;
            ListParameters[3][(int)LI_G4.P408].DefaultIndex = 0;
        }
        
		/// <summary>
		/// Returns the currently selected P240 text. ModifyParaSet searches it for "230" or "575"
		/// to pick P107's voltage.
		/// </summary>
		public override string Get_PowerRatingText()
		{
            int i = ListParameters[1][(int)LI_G2.P240].CurrentIndex;			
            return ListParameters[1][(int)LI_G2.P240].ParameterList[i];
		}

        /// <summary>
        /// Grants extended access when P114 equals the code held in P237, or equals
        /// COMMONACCESSCODE. Both values are parsed as integers from their display strings.
        /// </summary>
        public override bool Judge_ExtendParaAcc()
        {
            int i = Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P114));
            int p = Convert.ToInt32(ReadRangePara_Current_DV(1, (int)RI_G2.P237));
            if (i == p || i == COMMONACCESSCODE)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds one list view row per parameter of a group, in row order 1 to NUMBER_PARAS. Each
        /// row shows the parameter number, the value with its unit or the list text, the short
        /// description, and "*" when the value differs from its default.
        /// </summary>
        public override ListViewItem[] ListView_ParameterSet_CreateItems(int GroupNO)
		{
			int gI = GroupNO - 1;
			ListViewItem[] ListViewItems = new ListViewItem[NUMBER_PARAS[gI]];
      
			for(int wI = 0; wI < ListViewItems.Length; wI++)
			{
				int ParaIndex = -1;
              
				// Rows are numbered from 1, as Get_ParaIndex expects.
				int ListView_Index = wI+1;
				bool rangeParaOrNot = Get_ParaIndex(GroupNO, ListView_Index, ref ParaIndex);
				int ParaNO = rangeParaOrNot ? (ReadRangePara_ParaNO(gI, ParaIndex)) : (ReadListPara_ParaNO(gI, ParaIndex));

				// Shows the number with two digits, such as "01". The three-digit helper numbers
				// are blanked below, so those rows read as continuations of the row above.
				ListViewItems[wI] = new ListViewItem(String.Format("{0:D2}", ParaNO));
                switch (GroupNO)
                {
                    case 1:
                        switch (ParaNO)
                        {
                            case 131:
                            case 132:
                            case 133:
                            case 134:
                                ListViewItems[wI].Text = "";
                                break;
                        }
                        break;
                    case 2:
                        switch (ParaNO)
                        {
                            case 121:
                            case 141:
                                ListViewItems[wI].Text = "";
                                break;
                        }
                        break;
                    default:
                        break;
                }

              
				if(rangeParaOrNot)
				{
					// The unit is appended directly, for example "50.0" plus the HZ unit text.
					ListViewItems[wI].SubItems.Add(ReadRangePara_Current_DV(GroupNO - 1, ParaIndex) + ReadRangePara_Unit(GroupNO - 1, ParaIndex));
				}
				else
				{
					ListViewItems[wI].SubItems.Add(ReadListPara_CurrentSelection(GroupNO - 1, ParaIndex));
				}
				// Descriptions are stored by row position, not by parameter number.
				ListViewItems[wI].SubItems.Add(ReadShortDescription(GroupNO - 1, wI));
				if(rangeParaOrNot)
				{
					// The comparison is by string, which works because edited values pass through
					// Convert_Edit_String and keep the same decimal format as the defaults.
					if(ReadRangePara_Current_DV(gI, ParaIndex) == ReadRangePara_Default_DV(gI, ParaIndex))
					{
						ListViewItems[wI].SubItems.Add(" ");
					}
					else
					{
						ListViewItems[wI].SubItems.Add("*");
					}
				}	
				else if(ReadListPara_CurrentSelection(gI, ParaIndex) == ReadListPara_DefaultSelection(gI, ParaIndex))
				{
					ListViewItems[wI].SubItems.Add(" ");
				}
				else
				{
					ListViewItems[wI].SubItems.Add("*");
				}
			}
			return ListViewItems;
		}
		
		/// <summary>
		/// Maps a group and a 1-based display row to an index into RangeParameters or
		/// ListParameters, returning true for a range parameter. A row with no case leaves
		/// ParaIndex as passed in and returns true.
		/// </summary>
		public override bool Get_ParaIndex(int GroupNO, int RowNO, ref int ParaIndex)
		{
			bool rangeParaOrNot = true;
            switch (GroupNO)
			{
				case 1:
                    // Group 1 rows follow parameter numbers up to 12. Rows 13 to 17 are the trip
                    // log and its four slots, which pushes P114 down to row 18.
                    switch (RowNO)
					{
                        case 1:
                            ParaIndex = (int)RI_G1.P101;
                            rangeParaOrNot = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G1.P102;
                            rangeParaOrNot = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G1.P103;
                            rangeParaOrNot = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G1.P104;
                            rangeParaOrNot = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G1.P107;
                            rangeParaOrNot = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G1.P108;
                            rangeParaOrNot = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G1.P109;
                            rangeParaOrNot = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G1.P110;
                            rangeParaOrNot = true;
                            break;
                        case 11:
                            ParaIndex = (int)RI_G1.P111;
                            rangeParaOrNot = true;
                            break;
                        case 18:
                            ParaIndex = (int)RI_G1.P114;
                            rangeParaOrNot = true;
                            break;
                        case 5:
                            ParaIndex = (int)LI_G1.P105;
                            rangeParaOrNot = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G1.P106;
                            rangeParaOrNot = false;
                            break;   
                        case 12:
                            ParaIndex = (int)LI_G1.P112;
                            rangeParaOrNot = false;
                            break;
                        case 13:
                            ParaIndex = (int)LI_G1.P1130;
                            rangeParaOrNot = false;
                            break;
                        case 14:
                            ParaIndex = (int)LI_G1.P1131;
                            rangeParaOrNot = false;
                            break;
                        case 15:
                            ParaIndex = (int)LI_G1.P1132;
                            rangeParaOrNot = false;
                            break;
                        case 16:
                            ParaIndex = (int)LI_G1.P1133;
                            rangeParaOrNot = false;
                            break;
                        case 17:
                            ParaIndex = (int)LI_G1.P1134;
                            rangeParaOrNot = false;
                            break;
					}
					break;


				case 2:
                    switch (RowNO)
					{
                        case 1:
                            ParaIndex = (int)RI_G2.P201;
                            rangeParaOrNot = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G2.P202;
                            rangeParaOrNot = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G2.P203;
                            rangeParaOrNot = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G2.P204;
                            rangeParaOrNot = true;
                            break;
                        case 5:
                            ParaIndex = (int)RI_G2.P205;
                            rangeParaOrNot = true;
                            break;
                        case 6:
                            ParaIndex = (int)RI_G2.P206;
                            rangeParaOrNot = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G2.P207;
                            rangeParaOrNot = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G2.P208;
                            rangeParaOrNot = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G2.P209;
                            rangeParaOrNot = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G2.P210;
                            rangeParaOrNot = true;
                            break;
                        // The split pairs take two rows each (12 and 13, 15 and 16), so every
                        // later group 2 row sits two places below its parameter number.
                        case 12:
                            ParaIndex = (int)RI_G2.P212H;
                            rangeParaOrNot = true;
                            break;
                        case 13:
                            ParaIndex = (int)RI_G2.P212L;
                            rangeParaOrNot = true;
                            break;
                        case 15:
                            ParaIndex = (int)RI_G2.P214H;
                            rangeParaOrNot = true;
                            break;
                        case 16:
                            ParaIndex = (int)RI_G2.P214L;
                            rangeParaOrNot = true;
                            break;
                        case 18:
                            ParaIndex = (int)RI_G2.P216;
                            rangeParaOrNot = true;
                            break;
                        case 22:
                            ParaIndex = (int)RI_G2.P220;
                            rangeParaOrNot = true;
                            break;
                        case 23:
                            ParaIndex = (int)RI_G2.P221;
                            rangeParaOrNot = true;
                            break;
                        // For example, row 27 is P225 and row 29 is P227, two rows past their
                        // numbers.
                        case 27:
                            ParaIndex = (int)RI_G2.P225;
                            rangeParaOrNot = true;
                            break;
                        case 29:
                            ParaIndex = (int)RI_G2.P227;
                            rangeParaOrNot = true;
                            break;
                        case 31:
                            ParaIndex = (int)RI_G2.P229;
                            rangeParaOrNot = true;
                            break;
                        case 33:
                            ParaIndex = (int)RI_G2.P231;
                            rangeParaOrNot = true;
                            break;
                        case 34:
                            ParaIndex = (int)RI_G2.P232;
                            rangeParaOrNot = true;
                            break;
                        case 36:
                            ParaIndex = (int)RI_G2.P234;
                            rangeParaOrNot = true;
                            break;
                        case 39:
                            ParaIndex = (int)RI_G2.P237;
                            rangeParaOrNot = true;
                            break;

                        case 11:
                            ParaIndex = (int)LI_G2.P211;
                            rangeParaOrNot = false;
                            break;
                        case 14:
                            ParaIndex = (int)LI_G2.P213;
                            rangeParaOrNot = false;
                            break;
                        case 17:
                            ParaIndex = (int)LI_G2.P215;
                            rangeParaOrNot = false;
                            break;
                        case 19:
                            ParaIndex = (int)LI_G2.P217;
                            rangeParaOrNot = false;
                            break;
                        case 20:
                            ParaIndex = (int)LI_G2.P218;
                            rangeParaOrNot = false;
                            break;
                        case 21:
                            ParaIndex = (int)LI_G2.P219;
                            rangeParaOrNot = false;
                            break;
                        case 24:
                            ParaIndex = (int)LI_G2.P222;
                            rangeParaOrNot = false;
                            break;
                        case 25:
                            ParaIndex = (int)LI_G2.P223;
                            rangeParaOrNot = false;
                            break;
                        case 26:
                            ParaIndex = (int)LI_G2.P224;
                            rangeParaOrNot = false;
                            break;
                        case 28:
                            ParaIndex = (int)LI_G2.P226;
                            rangeParaOrNot = false;
                            break;
                        case 30:
                            ParaIndex = (int)LI_G2.P228;
                            rangeParaOrNot = false;
                            break;
                        case 32:
                            ParaIndex = (int)LI_G2.P230;
                            rangeParaOrNot = false;
                            break;
                        case 35:
                            ParaIndex = (int)LI_G2.P233;
                            rangeParaOrNot = false;
                            break;
                        case 37:
                            ParaIndex = (int)LI_G2.P235;
                            rangeParaOrNot = false;
                            break;
                        case 38:
                            ParaIndex = (int)LI_G2.P236;
                            rangeParaOrNot = false;
                            break;
                        case 40:
                            ParaIndex = (int)LI_G2.P238;
                            rangeParaOrNot = false;
                            break;
                        case 41:
                            ParaIndex = (int)LI_G2.P239;
                            rangeParaOrNot = false;
                            break;
                        // Row 42 is the last row, matching the group's 42 total.
                        case 42:
                            ParaIndex = (int)LI_G2.P240;
                            rangeParaOrNot = false;
                            break;
					}
					break;

				case 3:
                    switch (RowNO)
					{
                        case 1:
                            ParaIndex = (int)RI_G3.P301;
                            rangeParaOrNot = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G3.P302;
                            rangeParaOrNot = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G3.P303;
                            rangeParaOrNot = true;
                            break;
                        case 6:
                            ParaIndex = (int)RI_G3.P306;
                            rangeParaOrNot = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G3.P307;
                            rangeParaOrNot = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G3.P308;
                            rangeParaOrNot = true;
                            break;
                        case 4:
                            ParaIndex = (int)LI_G3.P304;
                            rangeParaOrNot = false;
                            break;
                        case 5:
                            ParaIndex = (int)LI_G3.P305;
                            rangeParaOrNot = false;
                            break;
                        case 9:
                            ParaIndex = (int)LI_G3.P309;
                            rangeParaOrNot = false;
                            break;
                        case 10:
                            ParaIndex = (int)LI_G3.P310;
                            rangeParaOrNot = false;
                            break;
					}
					break;

				// Group 4 rows equal the parameter numbers, 1 to 10.
				case 4:
                    switch (RowNO)
					{
                        case 9:
                            ParaIndex = (int)RI_G4.P409;
                            rangeParaOrNot = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G4.P410;
                            rangeParaOrNot = true;
                            break;
                        case 1:
                            ParaIndex = (int)LI_G4.P401;
                            rangeParaOrNot = false;
                            break;
                        case 2:
                            ParaIndex = (int)LI_G4.P402;
                            rangeParaOrNot = false;
                            break;
                        case 3:
                            ParaIndex = (int)LI_G4.P403;
                            rangeParaOrNot = false;
                            break;
                        case 4:
                            ParaIndex = (int)LI_G4.P404;
                            rangeParaOrNot = false;
                            break;
                        case 5:
                            ParaIndex = (int)LI_G4.P405;
                            rangeParaOrNot = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G4.P406;
                            rangeParaOrNot = false;
                            break;
                        case 7:
                            ParaIndex = (int)LI_G4.P407;
                            rangeParaOrNot = false;
                            break;
                        case 8:
                            ParaIndex = (int)LI_G4.P408;
                            rangeParaOrNot = false;
                            break;

					}
					break;

			}
			
			return rangeParaOrNot;
		}
		
		/// <summary>
		/// Builds a caption such as "P1-01 " plus the description. Group 2's helper numbers are
		/// mapped back to the real number with an H or L suffix: 141 gives "P2-14L" and 14 gives
		/// "P2-14H".
		/// </summary>
		public override string Display_RangePara_EditForm_ShortDescription(int groupNO, int paraNO, int groupIndex, int descriptionIndex)
		{
			String header = "P"+groupNO.ToString()+"-";
			String showString = " "+ReadShortDescription(groupIndex, descriptionIndex);
            if (groupNO == 2)
            {
                switch (paraNO)
                {
                    case 121:
                        header += String.Format("{0:D2}", 12) + "L";
                        break;
                    case 12:
                        header += String.Format("{0:D2}", 12) + "H";
                        break;
                    case 141:
                        header += String.Format("{0:D2}", 14) + "L";
                        break;
                    case 14:
                        header += String.Format("{0:D2}", 14) + "H";
                        break;
                    default:
                        header += String.Format("{0:D2}", paraNO);
                        break;
                }
            }
            else
            {
                header += String.Format("{0:D2}", paraNO);
            }
			
			return (header+showString);
		}
		
		/// <summary>
		/// Normalises the decimal places of a range parameter's current value, and for speed values
		/// also its limits, then writes all three back. Strings are parsed and formatted with the
		/// same MainForm.us.NumberFormat, so the decimal separator stays consistent.
		/// </summary>
		private void Convert_Edit_String(int GroupIndex, int ParaIndex)
		{
			String CurrentValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
			String MaxValue = ReadRangePara_Max_DV(GroupIndex, ParaIndex);
			String MinValue = ReadRangePara_Min_DV(GroupIndex, ParaIndex);
			String ParaUnit = ReadRangePara_Unit(GroupIndex, ParaIndex);
			
			switch (GroupIndex)
			{
				case 0:  //Group 1
					switch (ParaIndex)     //RI_G1
					{
						case (int)RI_G1.P101:     //P101
						case (int)RI_G1.P102:     //P102
						case (int)RI_G1.P111:  //P111
                            // In Hz mode a speed value keeps one decimal below 1000 in magnitude
                            // and none from 1000 upward: "49.96" becomes "50.0" and "1000" stays
                            // "1000".
                            if (HZ == ParaUnit)
							{
								if (float.Parse(CurrentValue, MainForm.us.NumberFormat) >= 1000 || float.Parse(CurrentValue, MainForm.us.NumberFormat) <= -1000)
								{
									CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
								}
								else
								{
									CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
								}
								if (float.Parse(MaxValue, MainForm.us.NumberFormat) >= 1000 || float.Parse(MaxValue, MainForm.us.NumberFormat) <= -1000)
								{
									MaxValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(MaxValue, MainForm.us.NumberFormat));
								}
								else
								{
									MaxValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(MaxValue, MainForm.us.NumberFormat));
								}
								if (float.Parse(MinValue, MainForm.us.NumberFormat) >= 1000 || float.Parse(MinValue, MainForm.us.NumberFormat) <= -1000)
								{
									MinValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(MinValue, MainForm.us.NumberFormat));
								}
								else
								{
									MinValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(MinValue, MainForm.us.NumberFormat));
								}
							}
							else
							{
								// In rpm mode only the current value is reformatted, with no
								// decimals; the limits keep the strings produced by the
								// conversion.
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));						
							}
							break;
						case (int)RI_G1.P103:
						case (int)RI_G1.P104:
							// Rounds to one decimal first and then drops it at 10 or above: "7.46"
							// becomes "7.5", while "12.34" becomes "12.3" and then "12".
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							if (float.Parse(CurrentValue, MainForm.us.NumberFormat) < 10)
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							}
							else
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							}
							break;
						// One decimal place always: "4" becomes "4.0".
						case (int)RI_G1.P108:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
						default:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
					}
					break;
				case 1:  //Group 2
					switch (ParaIndex)   //RI_G2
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
                            if (HZ == ParaUnit)
							{
								if (float.Parse(CurrentValue, MainForm.us.NumberFormat) >= 1000 || float.Parse(CurrentValue, MainForm.us.NumberFormat) <= -1000)
								{
									CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
								}
								else
								{
									CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
								}
								if (float.Parse(MaxValue, MainForm.us.NumberFormat) >= 1000 || float.Parse(MaxValue, MainForm.us.NumberFormat) <= -1000)
								{
									MaxValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(MaxValue, MainForm.us.NumberFormat));
								}
								else
								{
									MaxValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(MaxValue, MainForm.us.NumberFormat));
								}
								if (float.Parse(MinValue, MainForm.us.NumberFormat) >= 1000 || float.Parse(MinValue, MainForm.us.NumberFormat) <= -1000)
								{
									MinValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(MinValue, MainForm.us.NumberFormat));
								}
								else
								{
									MinValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(MinValue, MainForm.us.NumberFormat));
								}
							}
							else
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));					
							}
							break;
						case (int)RI_G2.P216:
						case (int)RI_G2.P225:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							if (float.Parse(CurrentValue, MainForm.us.NumberFormat) < 10)
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							}
							else
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							}
							break;
						case (int)RI_G2.P229:
						case (int)RI_G2.P231:
						case (int)RI_G2.P232:
						case (int)RI_G2.P234:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
                            
						// Three decimal places, matching P221's multiply-by-1000 scaling.
						case (int)RI_G2.P221:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(CurrentValue, MainForm.us.NumberFormat));						
							break;
						default:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
					}
					break;
				case 2:  //Group 3
					switch (ParaIndex)
					{
                        case (int)RI_G3.P301:  //P301
                        case (int)RI_G3.P302:   //P302
						case (int)RI_G3.P306:   //P306
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
						case (int)RI_G3.P303:   //P303
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F2}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
						default:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
					}
					break;
				case 3:  //Group 4
                    switch (ParaIndex)  //RI_G4
					{
						case (int)RI_G4.P409:   //P409
							// Only the current value and the maximum are reformatted; the minimum
							// keeps its stored text.
							if (float.Parse(CurrentValue, MainForm.us.NumberFormat) >= 1000)
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							}
							else
							{
								CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							}
							if (float.Parse(MaxValue, MainForm.us.NumberFormat) >= 1000)
							{
								MaxValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(MaxValue, MainForm.us.NumberFormat));
							}
							else
							{
								MaxValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(MaxValue, MainForm.us.NumberFormat));
							}
							break;
						default:
							CurrentValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(CurrentValue, MainForm.us.NumberFormat));
							break;
					}
					break;					
				default:
					break;
			}
			// Writes back unconditionally. Max and Min are rewritten with their unchanged text
			// when no case above touched them.
			WriteRangePara_Current_DV(GroupIndex, ParaIndex, CurrentValue);
			WriteRangePara_Max_DV(GroupIndex, ParaIndex, MaxValue);
			WriteRangePara_Min_DV(GroupIndex, ParaIndex, MinValue);
		}

		/// <summary>
		/// Applies the consequences of one edited parameter to the others: limits that follow it,
		/// values clamped into new limits, unit switches between Hz and rpm, and list choices.
		/// Several cases call ModifyParaSet again for the next parameter in the chain, so one
		/// change to P240 or P109 can ripple through most of group 1 and group 4.
		/// </summary>
		public override void ModifyParaSet(int GroupIndex, int ParaIndex, bool RangeParaType)
		{
			string currentValue = "";
			if (RangeParaType)   //Range parameter
			{
				// Formats first, so the value read back here has its final decimals. Integer-only
				// parameters such as P109 can then be parsed with Convert.ToInt32 below.
				Convert_Edit_String(GroupIndex, ParaIndex);
				currentValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
				switch (GroupIndex)
				{
					case 0:  //Group 1
						switch (ParaIndex)
						{
                            // P101 becomes the upper limit of P102, P111 and P202 to P210. Values
                            // above it are lowered to it, and the signed parameters then get the
                            // negative of the new maximum as their minimum.
                            case (int)RI_G1.P101:
                                WriteRangePara_Max_DV(0, (int)RI_G1.P102, currentValue);
								WriteRangePara_Max_DV(0, (int)RI_G1.P111, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
								{
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P111, currentValue);
								}
								// Indexes 1 to 9 of RangeParameters[1] are P202 to P210, following
								// the RI_G2 order.
								for (int ai = 1; ai <= 9; ai++)
								{
                                    WriteRangePara_Max_DV(1, ai, currentValue);
                                    
									if (float.Parse(ReadRangePara_Current_DV(1, ai), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
									{
										WriteRangePara_Current_DV(1, ai, currentValue);
									}                                    
								}
								// The minimum is taken from the maximum just written, so setting
								// P101 to 40.0 gives P111 the range -40.0 to 40.0.
								WriteRangePara_Min_DV(0, (int)RI_G1.P111, "-" + ReadRangePara_Max_DV(0, (int)RI_G1.P111));
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat))
								{
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P111, ReadRangePara_Min_DV(0, (int)RI_G1.P111));
								}
								// Only indexes 1 to 7 (P202 to P208) are signed; P209 and P210
								// keep a minimum of 0.0.
								for (int aI = 1; aI <= 7; aI++)
								{
                                    WriteRangePara_Min_DV(1, aI, "-" + ReadRangePara_Max_DV(1, aI));
                                    if (float.Parse(ReadRangePara_Current_DV(1, aI), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(1, aI), MainForm.us.NumberFormat))
									{
										WriteRangePara_Current_DV(1, aI, ReadRangePara_Min_DV(1, aI));
									}                                    
								}
								break;
                            // P102 becomes the lower limit of P101 and P209.
                            case (int)RI_G1.P102:
                                WriteRangePara_Min_DV(0, (int)RI_G1.P101, currentValue);
								WriteRangePara_Min_DV(1, (int)RI_G2.P209, currentValue);
                                // P209 is raised to the new minimum only when it is not 0, so 0
                                // stays possible. Check_InputValueRange also accepts 0 for group 2
                                // parameter 9.
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P209), MainForm.us.NumberFormat) < float.Parse(currentValue, MainForm.us.NumberFormat) && float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P209), MainForm.us.NumberFormat) != 0f)
								{
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P209, currentValue);
								}
								break;
							// P410's maximum follows P107, and P410 is then processed so it goes
							// to 0 when P409 is 0.
							case (int)RI_G1.P107:
								WriteRangePara_Max_DV(3, (int)RI_G4.P410, currentValue);
								ModifyParaSet(3, (int)RI_G4.P410, true);
								break;
                            // A new P109 rebuilds the whole speed setup: P110 is reset to 0 and
                            // processed first, so all speed values are back in Hz before the
                            // limits below are derived from P109.
                            case (int)RI_G1.P109:
								WriteRangePara_Current_DV(0, (int)RI_G1.P110, "0");
								ModifyParaSet(0, (int)RI_G1.P110, true);
								// P110's maximum is P109 * 60, capped at 60000: 50 gives 3000.
								if (Convert.ToInt32(currentValue) * 60 < 60000)
								{
									WriteRangePara_Max_DV(0, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(currentValue) * 60));
								}
								else
								{
									WriteRangePara_Max_DV(0, (int)RI_G1.P110, "60000");
								}
								// P110's minimum is P109 * 6: 50 gives 300.
								WriteRangePara_Min_DV(0, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(currentValue) * 60 / 10));
								
								// P101 takes P109 as its value. Its maximum is P109 * 5 unless
								// that reaches P109's own maximum: 50 gives 250, the initial kW
								// limit of P101.
								WriteRangePara_Current_DV(0, (int)RI_G1.P101, currentValue);
								if (Convert.ToInt32(currentValue) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(currentValue) * 5));
								}
								else
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
								}
								// Processing P101 passes the new value on to P102, P111 and P202
								// to P210 as upper limits.
								ModifyParaSet(0, (int)RI_G1.P101, true);
								
								// Resetting P102 to 0 and processing it moves P101's and P209's
								// minimum down to 0.
								WriteRangePara_Current_DV(0, (int)RI_G1.P102, "0");
								ModifyParaSet(0, (int)RI_G1.P102, true);
								
								WriteRangePara_Current_DV(0, (int)RI_G1.P111, currentValue);
								Convert_Edit_String(0, (int)RI_G1.P111);
								// P224's list depends on P109. ResetDefault is false, so the
								// current choice index is kept.
								Set_CorrectP224ParaList(Convert.ToInt32(currentValue), false);
								
								// P409's maximum follows P109. Processing P409 then rescales P410
								// against the new ratio.
								WriteRangePara_Max_DV(3, (int)RI_G4.P409, currentValue);
								if (float.Parse(ReadRangePara_Current_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
								{
									WriteRangePara_Current_DV(3, (int)RI_G4.P409, currentValue);
								}
								Convert_Edit_String(3, (int)RI_G4.P409);
								ModifyParaSet(3, (int)RI_G4.P409, true);
								break;
                            // "0" switches every speed parameter to Hz; any other value puts them
                            // in rpm with a PFactor derived from this new P110.
                            case (int)RI_G1.P110:
								if (Convert.ToInt32(currentValue) == 0)
								{
									// Converts only when the values are currently in rpm; P101's
									// unit stands for the whole group of speed parameters.
									if (RPM == ReadRangePara_Unit(0, (int)RI_G1.P101))
									{										
                                        Convert_rpm_Hz(0, (int)RI_G1.P101, PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P102, PFactor);
										Convert_rpm_Hz(0, (int)RI_G1.P111, PFactor);
                                        for (int ai = 1; ai <= 9; ai++)                                //RI_G2
										{
                                            Convert_rpm_Hz(1, ai, PFactor);
                                        }
										WriteRangePara_ParameterUnit(0, (int)RI_G1.P101, HZ);
										WriteRangePara_ParameterUnit(0, (int)RI_G1.P102, HZ);
										WriteRangePara_ParameterUnit(0, (int)RI_G1.P111, HZ);
										for (int ai = 1; ai <= 9; ai++)
										{
											WriteRangePara_ParameterUnit(1, ai, HZ);
										}
                                        
										Convert_Edit_String(0, (int)RI_G1.P101);
										Convert_Edit_String(0, (int)RI_G1.P102);
										Convert_Edit_String(0, (int)RI_G1.P111);
										for (int ai = 1; ai <= 9; ai++)
										{
											Convert_Edit_String(1, ai);
										}
									}
								}
								else
								{
									// Sfactor is needed only by Get_S_P_Factor's signature; this
									// branch uses PFactor alone.
									int SFactor = 0;
									// Must be saved before Get_S_P_Factor, which overwrites
									// PFactor. The old factor is needed to undo the previous rpm
									// conversion.
									int OldP_Factor = PFactor;
									Get_S_P_Factor(ref SFactor);
									// Coming from Hz, the values are converted straight to rpm
									// with the new PFactor, and their units are changed.
									if (HZ == ReadRangePara_Unit(0, (int)RI_G1.P101))
									{									
										Convert_Hz_rpm(0, (int)RI_G1.P101, PFactor);
										Convert_Hz_rpm(0, (int)RI_G1.P102, PFactor);
										Convert_Hz_rpm(0, (int)RI_G1.P111, PFactor);
                                        for (int wI = 1; wI <= 9; wI++)
										{
											Convert_Hz_rpm(1, wI, PFactor);
                                        }
										WriteRangePara_ParameterUnit(0, (int)RI_G1.P101, RPM);
										WriteRangePara_ParameterUnit(0, (int)RI_G1.P102, RPM);
										WriteRangePara_ParameterUnit(0, (int)RI_G1.P111, RPM);
										for (int wI = 1; wI <= 9; wI++)
										{
											WriteRangePara_ParameterUnit(1, wI, RPM);
										}
									}
									else
									{
										// Already in rpm: each value goes back to Hz with the old
										// factor and then to rpm with the new one. A direct
										// conversion with the new factor would misread the old rpm
										// figures.
										Convert_rpm_Hz(0, (int)RI_G1.P101, OldP_Factor);
										Convert_Hz_rpm(0, (int)RI_G1.P101, PFactor);
										Convert_rpm_Hz(0, (int)RI_G1.P102, OldP_Factor);
										Convert_Hz_rpm(0, (int)RI_G1.P102, PFactor);
										Convert_rpm_Hz(0, (int)RI_G1.P111, OldP_Factor);
										Convert_Hz_rpm(0, (int)RI_G1.P111, PFactor);
										for (int wI = 1; wI <= 9; wI++)
										{
											Convert_rpm_Hz(1, wI, OldP_Factor);
											Convert_Hz_rpm(1, wI, PFactor);
										}
									}
								}
								break;
						}
						break;
					case 1:  //Group 2
						switch (ParaIndex)
						{
                            // The L half may not exceed the H half. Its maximum follows H and its
                            // value is lowered when it is above that.
                            case (int)RI_G2.P212H:
                                WriteRangePara_Max_DV(1, (int)RI_G2.P212L, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P212L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, (int)RI_G2.P212L), MainForm.us.NumberFormat))
								{
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P212L, ReadRangePara_Max_DV(1, (int)RI_G2.P212L));
								}
								break;
                            case (int)RI_G2.P214H:
                                WriteRangePara_Max_DV(1, (int)RI_G2.P214L, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P214L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, (int)RI_G2.P214L), MainForm.us.NumberFormat))
								{
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P214L, ReadRangePara_Max_DV(1, (int)RI_G2.P214L));
								}
								break;
						}
						break;
					case 2:  //Group 3
						switch (ParaIndex)
						{
                            // P307 caps P308. Parsing with Convert.ToInt32 works because both are
                            // formatted with no decimals.
                            case (int)RI_G3.P307:
                                WriteRangePara_Max_DV(2, (int)RI_G3.P308, currentValue);
                                if (Convert.ToInt32(ReadRangePara_Current_DV(2, (int)RI_G3.P308)) <= Convert.ToInt32(ReadRangePara_Max_DV(2, (int)RI_G3.P308)))
								{
									break;
								}
								else
								{
									WriteRangePara_Current_DV(2, (int)RI_G3.P308, ReadRangePara_Max_DV(2, (int)RI_G3.P308));
								}
								break;
                            // P308 sets P307's minimum, keeping the pair ordered.
                            case (int)RI_G3.P308:
                                WriteRangePara_Min_DV(2, (int)RI_G3.P307, currentValue);
                                if (Convert.ToInt32(ReadRangePara_Current_DV(2, (int)RI_G3.P307)) < Convert.ToInt32(ReadRangePara_Min_DV(2, (int)RI_G3.P307)))
								{
									WriteRangePara_Current_DV(2, (int)RI_G3.P307, ReadRangePara_Min_DV(2, (int)RI_G3.P307));
								}
								break;
						}
						break;
					case 3:  //Group 4
						switch (ParaIndex)
						{
                            // P410 follows P409 proportionally: P409 25.0 with maximum 50.0 and
                            // P410 maximum 230 gives 0.5 * 230 = 115, truncated to int.
                            case (int)RI_G4.P409:
                                WriteRangePara_Current_DV(3, (int)RI_G4.P410, Convert.ToString((int)((double.Parse(currentValue, MainForm.us.NumberFormat) / double.Parse(ReadRangePara_Max_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat)) * Convert.ToInt32(ReadRangePara_Max_DV(3, (int)RI_G4.P410)))));
								break;
                            // P410 is forced to 0 whenever P409 is 0; otherwise the edited value
                            // is kept.
                            case (int)RI_G4.P410:
								if (0 == double.Parse(ReadRangePara_Current_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat))
								{
									WriteRangePara_Current_DV(3, (int)RI_G4.P410, "0");
								}
								break;
						}
						break;
				}
			}
			else  //List parameter
			{
				// List parameters are handled through their selected text, not their index.
				currentValue = ReadListPara_CurrentSelection(GroupIndex, ParaIndex);
				switch (GroupIndex)
				{
					case 1:  //Group 2
						switch (ParaIndex)
						{
                            // The P224 choice sets P109's maximum: 4 kHz gives 250, 8 kHz 500, 16
                            // kHz 1000, 24 kHz 1500 and 32 kHz 2000. Then P101's maximum is
                            // rederived from P109 and P101 is clamped.
                            case (int)LI_G2.P224:
                                if ("4 kHz" == currentValue)
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "250");
								}
								if ("8 kHz" == currentValue)
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "500");
								}
								if ("16 kHz" == currentValue)
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1000");
								}
								if ("24 kHz" == currentValue)
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1500");
								}
								if ("32 kHz" == currentValue)
								{
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "2000");
								}
								// "Auto" scans back from the second-to-last entry and stops at the
								// first entry that is not "Empty". Only 32, 24 or 16 kHz change
								// P109's maximum; any other text leaves it as it was.
								if ("Auto" == currentValue)
								{
                                    string[] list = ReadListPara_ParameterList(1, (int)LI_G2.P224);
                                    for (int ai = list.Length - 2; ai >= 0; ai--)
									{
                                        if (!(list[ai]=="Empty"))
                                        {
                                            switch (list[ai])
                                            {
                                                case "32 kHz":
                                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "2000");
                                                    break;
                                                case "24 kHz":
                                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1500");
                                                    break;
                                                case "16 kHz":
                                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1000");
                                                    break;
                                            }
                                            break;
                                        }
									}
								}
                                // P101's limit is computed in Hz, so an rpm value is converted to
                                // Hz, limited, and converted back with the same PFactor.
                                if (HZ != ReadRangePara_Unit(0, (int)RI_G1.P101))
								{
                                    Convert_rpm_Hz(0, (int)RI_G1.P101, PFactor);
                                    if (Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
									{
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5));
									}
									else
									{
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
									}
                                    Convert_Hz_rpm(0, (int)RI_G1.P101, PFactor);
								}
								else
								{
                                    if (Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
									{
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5));
									}
									else
									{
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
									}
								}
                                // If P101 now exceeds its maximum it is lowered, and then
                                // processed so the limits that depend on P101 follow it.
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P101), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(0, (int)RI_G1.P101), MainForm.us.NumberFormat))
								{
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P101));
									ModifyParaSet(0, (int)RI_G1.P101, true);
								}
                                Convert_Edit_String(0, (int)RI_G1.P101);
                                break;
                            // Picks P212H's maximum from the P211 choice, resets P212H to 100, and
                            // processes it so P212L's maximum follows.
                            case (int)LI_G2.P211:
								switch (ReadListPara_CurrentIndex(1, (int)LI_G2.P211))
								{
									case 4:
									case 6:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P212H, "100");
										break;
									case 5:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P212H, "200");
										break;
								}
                                // Writes "100" even when the maximum is 200.
                                WriteRangePara_Current_DV(1, (int)RI_G2.P212H, "100");
								ModifyParaSet(1, (int)RI_G2.P212H, true);
								break;
                            case (int)LI_G2.P213:
								switch (ReadListPara_CurrentIndex(1, (int)LI_G2.P213))
								{
									case 4:
									case 6:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P214H, "100");
										break;
									case 5:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P214H, "200");
										break;
								}
                                WriteRangePara_Current_DV(1, (int)RI_G2.P214H, "100");
								ModifyParaSet(1, (int)RI_G2.P214H, true);
								break;
                            // A new power rating refreshes size and voltage, resets P109 to its
                            // default, reinstalls P224's list with a reset choice, sets P107's
                            // voltage from the rating text, and loads P108's limits from
                            // RatingData.
                            case (int)LI_G2.P240:
                                ParaSetSize = Get_SizeNO();
                                ParaSetVoltage = Get_Voltage();
                                // P109 is reset and processed before the P224 list is chosen, so
                                // the list matches the default frequency. Processing P224
                                // afterwards then sets P109's maximum from the default choice.
                                WriteRangePara_Current_DV(0, (int)RI_G1.P109, ReadRangePara_Default_DV(0, (int)RI_G1.P109));
                                ModifyParaSet(0, (int)RI_G1.P109, true);
                                Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), true);
                                ModifyParaSet(1, (int)LI_G2.P224, false);

                                // The rating text decides P107: text containing "230" gives 230 V
                                // with a maximum of 250, text containing "575" gives 575 V with a
                                // maximum of 600, and any other text gives 400 V for kW or 460 V
                                // otherwise, with a maximum of 500.
                                string p = Get_PowerRatingText();
                                if (-1 != p.IndexOf("230"))
                                {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P107, "230");
                                    WriteRangePara_Default_DV(0, (int)RI_G1.P107, "230");
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P107, "250");
                                }
                                else if (-1 != p.IndexOf("575"))
                                {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P107, "575");
                                    WriteRangePara_Default_DV(0, (int)RI_G1.P107, "575");
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P107, "600");
                                }
                                else
                                {
                                    string currentValue_ = PowerUnit == "kW" ? "400" : "460";
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P107, currentValue_);
                                    WriteRangePara_Default_DV(0, (int)RI_G1.P107, currentValue_);
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P107, "500");
                                }

                                // Processing P107 passes the new voltage on as P410's maximum.
                                ModifyParaSet(0, (int)RI_G1.P107, true);
                                // For P240 index 1, P108 becomes "4.3" with limits from "0.8" to
                                // "4.3".
                                WriteRangePara_Max_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);
                                WriteRangePara_Min_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][1]);
                                WriteRangePara_Current_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);
                                WriteRangePara_Default_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);           
								break;
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// Derives two speed scale factors from P109 and P110. Sfactor depends only on P109: up to
		/// 100 gives 60, up to 200 gives 30, and above that gives 15. PFactor, shared with the rest
		/// of the class, is the largest k from 1 to 10 with P110 &lt;= P109 * 60 / k. When P110 is
		/// "0", PFactor keeps its previous value.
		/// </summary>
		public override void Get_S_P_Factor(ref int Sfactor)
		{
			string RatedFrequency = ReadRangePara_Current_DV(0, (int)RI_G1.P109);
			string RatedSpeed = ReadRangePara_Current_DV(0, (int)RI_G1.P110);
			if (Convert.ToInt32(RatedFrequency) <= 100)
			{
				Sfactor = 60;
			}
			else if (Convert.ToInt32(RatedFrequency) <= 200)
			{
				Sfactor = 30;
			}
			else
			{
				Sfactor = 15;
			}
			if ("0" != RatedSpeed)
			{
				// The increment runs before the cap test, so the loop stops at 11 at most, and the
				// decrement leaves 1 to 10. With P109 = 50 and P110 = 1500, k = 2 passes (1500 <=
				// 1500) and k = 3 fails (1500 > 1000), so PFactor ends at 2.
				for (PFactor = 1; Convert.ToInt32(RatedSpeed) <= Convert.ToInt32(RatedFrequency) * 60 / (++PFactor) && PFactor != 11; )
				{
				}
				PFactor--;
			}			
		}
		
		/// <summary>
		/// Returns true when the value lies within its limits, comparing as doubles. Out of range,
		/// only 0 is still accepted, and only for group 1 parameters 7 and 10 and group 2 parameter
		/// 9; this is how P110 can hold "0" despite its minimum of 375.
		/// </summary>
		public override bool Check_InputValueRange(string currentValue, string maxValue, string minValue,int groupNO, int paraNO)
		{
			if (double.Parse(currentValue, MainForm.us.NumberFormat) > double.Parse(maxValue, MainForm.us.NumberFormat) || double.Parse(currentValue, MainForm.us.NumberFormat) < double.Parse(minValue, MainForm.us.NumberFormat))
			{
				if (1 == groupNO)
				{
                    if (10 == paraNO || 7 == paraNO)
					{
						if ((float)0 == float.Parse(currentValue, MainForm.us.NumberFormat))
						{
							return true;
						}
					}
				}
				if (2 == groupNO && 9 == paraNO && (float)0 == float.Parse(currentValue, MainForm.us.NumberFormat))
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Decodes the reply to command 6 itself and hands every other command, and any error
		/// reply, to the base class. The reply is read as six hexadecimal fields of 4, 4, 4, 2, 2
		/// and 2 digits, starting at Reply_ValueStartIndex. Selected fields are read as signed
		/// 16-bit values and the rest as unsigned.
		/// </summary>
		public override int[] DecodeReply(SerialCommunication.CmdStructure[] CmdsStructures, 
			string Reply, int Cmd_Index, int GroupNO, int ParaNO, bool ErrorInfo)
		{
			if (!ErrorInfo && Cmd_Index == 6)
			{
				int ReplyValueCount = CmdsStructures[Cmd_Index].Reply_ValueNumber;
				int[] ValueDigits = new int[ReplyValueCount];
				bool[] ReplyEXOrNot = new bool[ReplyValueCount];
				int[] ReplyValues = new int[ReplyValueCount];  //short;ushort
				int ReplyValueStartIndex = CmdsStructures[Cmd_Index].Reply_ValueStartIndex;
				
				for (int wI = 0; wI < ReplyValueCount; wI++)
				{
					ReplyEXOrNot[wI] = false;
				}
				// Six widths are written unconditionally, so Reply_ValueNumber for command 6 must
				// be at least 6 or these assignments throw.
				ValueDigits[0] = 4;
				ValueDigits[1] = 4;
				ValueDigits[2] = 4;
				ValueDigits[3] = 2;
				ValueDigits[4] = 2;
				ValueDigits[5] = 2;
				// Marks which fields are signed for each group and parameter number. Only the
				// first three 4-digit fields are ever marked; every other field stays unsigned.
				switch (GroupNO)
				{
					case 0:
						switch (ParaNO)
						{
							case 1:
							case 3:
							case 4:
							case 14:
							case 15:
								ReplyEXOrNot[0] = true;
								break;
							default:
								break;
						}
						break;
					case 1:
						switch (ParaNO)
						{
							case 11:
								ReplyEXOrNot[0] = true;
								ReplyEXOrNot[1] = true;
								ReplyEXOrNot[2] = true;
								break;
							default:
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
								ReplyEXOrNot[0] = true;
								ReplyEXOrNot[1] = true;
								ReplyEXOrNot[2] = true;
								break;
							default:
								break;
						}
						break;
					case 7:
						switch (ParaNO)
						{
							case 3:
								ReplyEXOrNot[1] = true;
								break;
							case 4:
								ReplyEXOrNot[0] = true;
								ReplyEXOrNot[1] = true;
								break;
                            case 5:
								ReplyEXOrNot[1] = true;
								break;
							case 6:
								ReplyEXOrNot[1] = true;
								break;
							case 7:
								ReplyEXOrNot[0] = true;
								ReplyEXOrNot[1] = true;
								break;
							case 10:
								ReplyEXOrNot[0] = true;
								break;
							case 12:
								ReplyEXOrNot[0] = true;
								break;
							default:
								break;
						}
						break;
                       
				}
				for (int rvI = 0; rvI < ReplyValueCount; rvI++)
				{
					if (ReplyEXOrNot[rvI])
					{
						short value = 0;
						for (int rvi = 0; rvi < ValueDigits[rvI]; rvi++)
						{
							// Each uppercase hex digit is shifted into place from the most
							// significant digit down. Through short arithmetic, "FFFF" becomes -1,
							// whereas the unsigned branch gives 65535.
							value += (short)((Reply[ReplyValueStartIndex] >= 'A' ? Reply[ReplyValueStartIndex] - 'A' + 10 : Reply[ReplyValueStartIndex] - '0') << 4 * (ValueDigits[rvI] - rvi - 1));
							ReplyValueStartIndex++;
						}
						ReplyValues[rvI] = value;
					}
					else
					{
						ushort value_ = 0;
						for (int rvi = 0; rvi < ValueDigits[rvI]; rvi++)
						{
							value_ += (ushort)((Reply[ReplyValueStartIndex] >= 'A' ? Reply[ReplyValueStartIndex] - 'A' + 10 : Reply[ReplyValueStartIndex] - '0') << 4 * (ValueDigits[rvI] - rvi - 1));
							ReplyValueStartIndex++;
						}
						ReplyValues[rvI] = value_;
					}
				}
				return ReplyValues;
			}
			return base.DecodeReply(CmdsStructures, Reply, Cmd_Index, GroupNO, ParaNO, ErrorInfo);
		}
		
		/// <summary>
		/// Builds the two-character parameter code used in commands: '0' plus the group number,
		/// then '0' plus the parameter number. Group 2 parameter 40 gives "2X", since '0' + 40 is
		/// 'X'. The display-only trip slots and the split L halves return null because they have no
		/// drive parameter of their own.
		/// </summary>
		public override string Get_CmdYContents(int GroupNO, int ParaNO)
		{
			string cmdY = null;
			switch (GroupNO)
			{
				case 1:
					switch (ParaNO)
					{
						case 131:
						case 132:
						case 133:
						case 134:
							return null;
						default:
							break;
					}
					break;
				case 2:
					switch (ParaNO)        
					{
                        case 121:
                        case 141:
                            return null;
                        default:
                            break;
					}
					break;
			}
			// Starting from null works because concatenating a char onto a null string gives a
			// one-character string.
			cmdY += Convert.ToChar('0' + GroupNO);
			return cmdY += Convert.ToChar('0' + ParaNO);
		}

		/// <summary>
		/// The body is empty, so calling Dispose or using the object in a using block has no effect
		/// for this class.
		/// </summary>
		public void Dispose()
		{
		}
		
	}
}
