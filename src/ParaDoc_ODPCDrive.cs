/*
 * Holds one drive's parameter set in four groups of range parameters (numeric text with internal
 * integers, default, min and max) and list parameters (option texts with indices), addressed
 * through the enum slot numbers. Constructors size the shared tables, fill defaults and load
 * descriptions; the file constructor then reads saved values and migrates older file versions.
 * Values read from the drive become display text in WriteParaSet_ConvertInternalValue, and values
 * written back pass through Convert_RangePara_DV_IV and ModifySpecial_WritePara. ModifyParaSet
 * keeps dependent limits in step after an edit, often by calling itself. PFactor, PowerUnit,
 * ParaSetSize and ParaSetVoltage are shared state, and Get_S_P_Factor needs P109 and P110 as
 * display text first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SerialCom_Product;
using System.IO;
using System.Drawing;

namespace SolriTo
{
    #region 2000-Drive Parameter Setting Save/Read
    /// <summary>
    /// Store the drive's parameter setting and option parameters such as current, minimum, maxmum value.
    /// not include the PID Parameter Setting and option data.
    /// </summary>
    public class ParaDoc_ODPCDrive : ParaDoc_Drive, IDisposable
    {
        #region 2000-Power Rating Convert Tables
        /// <summary>
        /// Rating texts offered by P2-40 when PowerUnit is "kW". The 38 entries line up by index
        /// with RatingData and Rated_PF, so the selected index picks the P1-08 current limits and
        /// the P4-05 default; inserting or reordering an entry here needs the same change in both
        /// of those tables and in PowerRatingList_HP. Read_ParaSet_File also searches this list to
        /// remap older files, whatever the power unit.
        /// </summary>
        private string[] PowerRatingList_kW = new string[] {
        "Size1 0.37kW 230V 3 phase output", "Size1 0.75kW 230V 3 phase output", "Size1 1.5kW 230V 3 phase output", 
        "Size2 1.5kW 230V 3 phase output", "Size2 2.2kW 230V 3 phase output", 
        "Size2 0.75kW 400V 3 phase output", "Size2 1.5kW 400V 3 phase output", "Size2 2.2kW 400V 3 phase output", "Size2 4.0kW 400V 3 phase output", 
        "Size3 3.0kW 230V 3 phase output", "Size3 4.0kW 230V 3 phase output", "Size3 5.5kW 230V 3 phase output", 
        "Size3 5.5kW 400V 3 phase output", "Size3 7.5kW 400V 3 phase output", "Size3 11.0kW 400V 3 phase output", "Size3 15.0kW 400V 3 phase output", 
        "Size4 7.5kW 230V 3 phase output", "Size4 11.0kW 230V 3 phase output", "Size4 15.0kW 230V 3 phase output", "Size4 18.5kW 230V 3 phase output", 
        "Size4 18.5kW 400V 3 phase output", "Size4 22.0kW 400V 3 phase output", "Size4 30.0kW 400V 3 phase output", "Size4 37.0kW 400V 3 phase output", 
        "Size5 22.0kW 230V 3 phase output", "Size5 30.0kW 230V 3 phase output", "Size5 37.0kW 230V 3 phase output", "Size5 45.0kW 230V 3 phase output", 
        "Size5 45.0kW 400V 3 phase output", "Size5 55.0kW 400V 3 phase output", "Size5 75.0kW 400V 3 phase output", "Size5 90.0kW 400V 3 phase output", 
        "Size6 55.0kW 230V 3 phase output", "Size6 75.0kW 230V 3 phase output", "Size6 90.0kW 230V 3 phase output", 
        "Size6 110.0kW 400V 3 phase output", "Size6 132.0kW 400V 3 phase output", "Size6 160.0kW 400V 3 phase output" 
        };
        /// <summary>
        /// HP counterpart of PowerRatingList_kW in the same 38-entry order (460V where the kW list
        /// says 400V), so the RatingData and Rated_PF rows apply to either list.
        /// WriteParaSet_ConvertInternalValue finds the selection by exact text equality, so spacing
        /// and decimals here must match the string built there, e.g. "Size2 3.0HP 460V 3 phase
        /// output".
        /// </summary>
        private string[] PowerRatingList_HP = new string[] {    
        "Size1 0.5HP 230V 3 phase output", "Size1 1.0HP 230V 3 phase output", "Size1 2.0HP 230V 3 phase output", 
        "Size2 2.0HP 230V 3 phase output", "Size2 3.0HP 230V 3 phase output", 
        "Size2 1.0HP 460V 3 phase output", "Size2 2.0HP 460V 3 phase output", "Size2 3.0HP 460V 3 phase output", "Size2 5.0HP 460V 3 phase output", 
        "Size3 4.0HP 230V 3 phase output", "Size3 5.0HP 230V 3 phase output", "Size3 7.5HP 230V 3 phase output",
        "Size3 7.5HP 460V 3 phase output", "Size3 10.0HP 460V 3 phase output", "Size3 15.0HP 460V 3 phase output", "Size3 20.0HP 460V 3 phase output",
        "Size4 10.0HP 230V 3 phase output", "Size4 15.0HP 230V 3 phase output", "Size4 20.0HP 230V 3 phase output", "Size4 25.0HP 230V 3 phase output",
        "Size4 25.0HP 460V 3 phase output", "Size4 30.0HP 460V 3 phase output", "Size4 40.0HP 460V 3 phase output", "Size4 50.0HP 460V 3 phase output",
        "Size5 30.0HP 230V 3 phase output", "Size5 40.0HP 230V 3 phase output", "Size5 50.0HP 230V 3 phase output", "Size5 60.0HP 230V 3 phase output",
        "Size5 60.0HP 460V 3 phase output", "Size5 75.0HP 460V 3 phase output", "Size5 100.0HP 460V 3 phase output", "Size5 120.0HP 460V 3 phase output",
        "Size6 75.0HP 230V 3 phase output", "Size6 100.0HP 230V 3 phase output", "Size6 120.0HP 230V 3 phase output",
        "Size6 150.0HP 460V 3 phase output", "Size6 175.0HP 460V 3 phase output", "Size6 210.0HP 460V 3 phase output" };

        /// <summary>
        /// Per-rating current limits indexed by the P2-40 selection: when P2-40 changes, element
        /// [0] becomes the maximum, current and default of P1-08 and element [1] its minimum; when
        /// the rating is decoded from the drive, [0] becomes the P1-08 default. Row 1 is 4.3 / 0.8,
        /// the same as the P1-08 initial values and P2-40's default index 1.
        /// </summary>
        private string[][] RatingData = new string[][]
        {
#region The rating list of ODPC
         new string[]{"2.3", "0.4"},
         new string[]{"4.3", "0.8"},
         new string[]{"7.0", "1.4"},
         new string[]{"7.0", "1.4"},
         new string[]{"10.5", "2.1"},
         new string[]{"2.2", "0.4"},
         new string[]{"4.1", "0.8"},
         new string[]{"5.8", "1.1"},
         new string[]{"9.5", "1.9"},
         new string[]{"14.0", "2.8"},
         new string[]{"18.0", "3.6"},
         new string[]{"25.0", "5.0"},
         new string[]{"14.0", "2.8"},
         new string[]{"18.0", "3.6"},
         new string[]{"25.0", "5.0"},
         new string[]{"30.0", "6.0"},
         new string[]{"39.0", "7.8"},
         new string[]{"46.0", "9.2"},
         new string[]{"61.0", "12.2"},
         new string[]{"72.0", "14.4"},
         new string[]{"39.0", "7.8"},
         new string[]{"46.0", "9.2"},
         new string[]{"61.0", "12.2"},
         new string[]{"72.0", "14.4"},
         new string[]{"90.0", "18.0"},
         new string[]{"110.0", "22.0"},
         new string[]{"150.0", "30.0"},
         new string[]{"180.0", "36.0"},
         new string[]{"90.0", "18.0"},
         new string[]{"110.0", "22.0"},
         new string[]{"150.0", "30.0"},
         new string[]{"180.0", "36.0"},
         new string[]{"202.0", "40.4"},
         new string[]{"240.0", "48.0"},
         new string[]{"300.0", "60.0"},
         new string[]{"202.0", "40.4"},
         new string[]{"240.0", "48.0"},
         new string[]{"300.0", "60.0"}};
#endregion 

        /// <summary>
        /// Default power factor per rating, indexed like RatingData; ModifyParaSet writes the
        /// selected entry into both the P4-05 default and current value when P2-40 changes, e.g.
        /// index 5 gives "0.75". Each entry lies inside P4-05's 0.50 to 0.99 range and already has
        /// the two decimals that Convert_Edit_String gives P4-05.
        /// </summary>
        private string[] Rated_PF = new string[] {
        "0.73",  "0.75", "0.78", 
        "0.78",  "0.80",        
        "0.75", "0.78",   "0.80",    "0.82", 
        "0.85", "0.85",   "0.85", 
        "0.85",  "0.86",   "0.86",    "0.86",
        "0.88","0.88",   "0.88", "0.88",
        "0.88","0.88",   "0.88",   "0.88",
        "0.88","0.88",   "0.88", "0.88",
       "0.89","0.89",   "0.90",   "0.90",
       "0.89","0.89",   "0.90",   "0.90",
       "0.92","0.93"   
        }; 
        #endregion

        #region ODPC Specific Parameter Index List and Its Value
        /// <summary>
        /// Slots in ListParameters[0]; the eight values must equal NUMBER_LISTPARAS[0]. P1130 is
        /// the trip log container (ParaNO 13), and P1131 to P1134 (ParaNO 131 to 134) each receive
        /// one hex digit of its internal value.
        /// </summary>
        private enum LI_G1
        {
            P105 = 0,
            P106 = 1,
            P112 = 2,
            P1130 = 3,
            P1131 = 4,
            P1132 = 5,
            P1133 = 6,
            P1134 = 7
        };

        /// <summary>
        /// Slots in RangeParameters[0] for the ten group 1 range parameters, matching
        /// NUMBER_RANGEPARAS[0] = 10. P109 and P110 are read by Get_S_P_Factor, and through it they
        /// govern every Hz/rpm conversion.
        /// </summary>
        private enum RI_G1
        {
            P101 = 0,
            P102 = 1,
            P103 = 2,
            P104 = 3,
            P107 = 4,
            P108 = 5,
            P109 = 6,
            P110 = 7,
            P111 = 8,
            P114 = 9
        };

        /// <summary>
        /// Slots in ListParameters[1], numbered 0 to 17 by declaration order; eighteen entries
        /// match NUMBER_LISTPARAS[1]. Judge_ChangeDrivePara refers to P240 by its raw value 17, so
        /// adding a member before P240 would shift what that test covers.
        /// </summary>
        private enum LI_G2
        {
            P211 = 0,
            P213,
            P215,
            P217,
            P218,
            P219,
            P222,
            P223,
            P224,
            P226,
            P228,
            P230,
            P233,
            P235,
            P236,
            P238,
            P239,
            P240
        };

        /// <summary>
        /// Slots in RangeParameters[1]. The values are explicit and not in declaration order: P202
        /// to P210 occupy 1 to 9, which ModifyParaSet relies on when it loops i = 1..9 (and 1..7
        /// for P202 to P208), and the low halves P214L and P212L sit at 22 and 23 after every other
        /// entry. The 24 slots match NUMBER_RANGEPARAS[1].
        /// </summary>
        private enum RI_G2
        {
            P201 = 0,
            P202 = 1,
            P203 = 2,
            P204 = 3,
            P205 = 4,
            P206 = 5,
            /// <summary>
            /// Stored with ParaNO 141; its value is folded into P214H's internal word and never
            /// sent on its own.
            /// </summary>
            P214L = 22,
            P207 = 6,
            P208 = 7,
            P209 = 8,
            P210 = 9,
            /// <summary>
            /// Holds ParaNO 12; after a read from the drive, its internal value carries the packed
            /// P212L/P212H word.
            /// </summary>
            P212H = 10,
            P212L = 23,
            P214H = 11,
            P216 = 12,
            P220 = 13,
            P221 = 14,
            P225 = 15,
            P227 = 16,
            P229 = 17,
            P231 = 18,
            P232 = 19,
            P234 = 20,
            P237 = 21
        };

        /// <summary>
        /// Slots for the ten group 3 list parameters; group 3 has no range parameters, so
        /// NUMBER_RANGEPARAS[2] is 0.
        /// </summary>
        private enum LI_G3
        {
            P301 = 0,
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

        /// <summary>
        /// Slots in ListParameters[3]: the three group 4 list parameters, shown at rows 1, 2 and 6
        /// by Get_ParaIndex.
        /// </summary>
        private enum LI_G4
        {
            P401 = 0,
            P402,
            P406
        };

        /// <summary>
        /// Slots in RangeParameters[3] for the seven group 4 range parameters, shown at rows 3, 4,
        /// 5, 7, 8, 9 and 10 by Get_ParaIndex.
        /// </summary>
        private enum RI_G4
        {
            P403 = 0,
            P404,
            P405,
            P407,
            P408,
            P409,
            P410
        };

        /// <summary>
        /// Consecutive zero-based positions for P701 to P713, thirteen values.
        /// </summary>
        private enum PI_G7
        {
            P701 = 0,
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
        #endregion

        #region 2000-Class Object
        /// <summary>
        /// Sizes the shared tables and loads the default descriptions only; no parameter entries
        /// are filled in, so defaults, ranges and option lists are not set by this constructor.
        /// </summary>
        public ParaDoc_ODPCDrive()
        {
            #region Initialize the Parameter Description
            Initialize_NecessaryVariables();
            #endregion
        }
        /// <summary>
        /// Builds a fresh parameter set for the given language and power unit. The tables must be
        /// sized before Initialize_ParaSet writes into them, which is why
        /// Initialize_NecessaryVariables runs first.
        /// </summary>
        public ParaDoc_ODPCDrive(string language, string powerUnit)
            : base(language, powerUnit)
        {
            #region Initialize the Parameter Description
            Initialize_NecessaryVariables();
            #endregion

            #region 2000-Initialize the Parameter Set Structure
            // Fills every range and list parameter with defaults; many of them read PowerUnit to
            // choose kW or HP values, so PowerUnit has to be set by this point.
            Initialize_ParaSet();
            //The following two call must not be changed
            Load_LanguageDescription();
            Initialize_Group0();

            #endregion
        }
        #endregion

        #region Method Redefinition
        /// <summary>
        /// Returns false only for the list parameter at group index 1, slot 17, which is LI_G2.P240
        /// (the rating selection); every range parameter and every other list slot gives true.
        /// </summary>
        public override bool Judge_ChangeDrivePara(bool ParaType_Range, int GroupIndex, int ParaIndex)
        {
            //DI Range
            if (ParaType_Range == false && GroupIndex == 1 && ParaIndex == 17)
                return false;
            return true;
        }
        /// <summary>
        /// True only for P2-27, the same parameter Get_AddressParaValue reads; its range is 0 to
        /// 63.
        /// </summary>
        public override bool Judge_AddressParameter(int GroupNO, int ParaNO)
        {
            if (GroupNO == 2 && ParaNO == 27)
                return true;
            return false;
        }

        /// <summary>
        /// Turns the display text of one range parameter into its internal integer before it is
        /// written, using a per-parameter scale; each (int) cast truncates toward zero. Group
        /// indices 0, 1 and 3 are handled; group index 2 has no range parameters, so nothing
        /// happens for it.
        /// </summary>
        public override void Convert_RangePara_DV_IV(int GroupIndex, int ParaIndex)
        {
            // Get_S_P_Factor supplies Sfactor and, when P110 is not "0", also refreshes PFactor,
            // so the speed scaling below matches the present P109 and P110.
            int Sfactor = 0;
            Get_S_P_Factor(ref Sfactor);
            switch (GroupIndex)
            {
                // Group index 0 is group 1; the cases are RI_G1 slot numbers, not ParaNO values.
                case 0:
                    switch (ParaIndex)
                    {
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:
                        case (int)RI_G1.P111:
                            // Speed references: with P110 at 0 the text is in Hz and the internal
                            // value is Hz × Sfactor, e.g. 50.0 Hz with P109 ≤ 100 (Sfactor 60)
                            // gives 3000; otherwise the text is rpm and the value is rpm × Sfactor
                            // × PFactor / 60, e.g. 1500 rpm with Sfactor 60 and PFactor 2 also
                            // gives 3000.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                (Convert.ToInt32(RangeParameters[0][(int)RI_G1.P110].CurrentValue) == 0) ?
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor :
                            double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor * PFactor / 60);
                            break;
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:
                        case (int)RI_G1.P108:
                            // One decimal kept as tenths, e.g. "5.0" s gives 50 and "4.3" A gives
                            // 43.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        default:
                            // Convert.ToInt32 on a string accepts only whole-number text, so any
                            // parameter reaching this branch must already be formatted without
                            // decimals, as Convert_Edit_String does with F0.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;

                // Group index 1 is group 2; the cases are RI_G2 slot numbers.
                case 1:
                    switch (ParaIndex)
                    {
                        // The low halves have no drive value of their own; the P212H and P214H
                        // cases below fold them into one word.
                        case (int)RI_G2.P214L:
                        case (int)RI_G2.P212L:
                            break;
                        //rpm
                        case (int)RI_G2.P202:
                        case (int)RI_G2.P203:
                        case (int)RI_G2.P204:
                        case (int)RI_G2.P205:
                        case (int)RI_G2.P206:
                        case (int)RI_G2.P207:
                        case (int)RI_G2.P208:
                        case (int)RI_G2.P209:
                        case (int)RI_G2.P210:
                            // Same Hz/rpm scaling as P1-01, P1-02 and P1-11; these are the nine
                            // speed slots 1 to 9 of RangeParameters[1].
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                 (Convert.ToInt32(RangeParameters[0][(int)RI_G1.P110].CurrentValue) == 0) ?
                                 double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor :
                                 double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor * PFactor / 60);
                            break;
                        //100 = 10.0s
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P225:
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231:
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                            // Tenths, e.g. "100.0" % gives 1000 and "0.2" s gives 2.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        //1000 = 1.000
                        case (int)RI_G2.P221:
                            // Thousandths, e.g. "1.500" gives 1500 and "30.000" gives 30000.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000);
                            break;
                        case (int)RI_G2.P214H://P214H
                            // Packs P214L into the high byte and P214H into the low byte: L / 16 ×
                            // 0x1000 + L % 16 × 0x100 equals L × 256 for L below 256. Example: L =
                            // 100, H = 50 gives 0x6000 + 0x400 + 50 = 0x6432 (25650).
                            // WriteParaSet_ConvertInternalValue splits the same word back apart.
                            RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue);
                            break;
                        case (int)RI_G2.P212H://P212H
                            // Same packing for P212L (high byte) and P212H (low byte); e.g. L =
                            // 20, H = 80 gives 0x1000 + 0x400 + 0x50 = 0x1450 (5200).
                            RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;

                // Group index 3 is group 4; group index 2 has no range slots and falls through
                // untouched.
                case 3:
                    switch (ParaIndex)
                    {
                        // Thousandths, e.g. "0.050" s gives 50.
                        case (int)RI_G4.P404:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000);
                            break;
                        case (int)RI_G4.P405:
                            // Hundredths, e.g. "0.85" gives 85.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 100);
                            break;
                        case (int)RI_G4.P408:
                        case (int)RI_G4.P409:
                            // Tenths, e.g. "12.5" % gives 125 and "50.0" Hz gives 500; P4-09 is
                            // not scaled by Sfactor.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
            }
            return;

        }

        /// <summary>
        /// Redirects a write of P2-12 or P2-14, whether it was requested for the high or the low
        /// half (ParaNO 121 or 141), to the single parameter 12 or 14, and replaces the value with
        /// the packed word: low-half value in the high byte, high-half value in the low byte. Every
        /// other group and parameter passes through unchanged.
        /// </summary>
        public override void ModifySpecial_WritePara(int GroupNO, ref int ParaNO, ref short InternalValue)
        {
            if (GroupNO == 2)
            {
                if (ParaNO == 12 || ParaNO == 121)
                {
                    ParaNO = 12;
                    // The cast to short keeps the 16-bit pattern; a low-half value of 128 or more
                    // sets the top bit and the short comes out negative, e.g. L = 200, H = 100
                    // gives 0xC864, read as -14236.
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue));
                }
                else if (ParaNO == 14 || ParaNO == 141)
                {
                    ParaNO = 14;
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue));
                }
            }
        }

        /// <summary>
        /// Returns false for P1-07, P1-08, P1-09, P1-12, P3-04 and P4-01 and true for every other
        /// pair; GroupNO here is the 1-based group number, not the array index.
        /// </summary>
        public override bool Judge_ChangeDrivePara_Running(int GroupNO, int ParaNO)
        {
            switch (GroupNO)
            {
                case 1:
                    switch (ParaNO)
                    {
                        case 7:
                        case 8:
                        case 9:
                        case 12:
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
        /// Returns P110's display text as stored; "0" marks Hz mode throughout this class, and any
        /// other text means rpm mode.
        /// </summary>
        public override string Read_P110_Current()
        {
            return RangeParameters[0][(int)RI_G1.P110].CurrentValue;
        }

        /// <summary>
        /// Converts one speed parameter from internal value to display text after a read from the
        /// drive. It first resets the defaults of P1-01, P1-02, P1-11 and P2-02 to P2-10 to their
        /// Hz values, because the rpm branch below overwrites DefaultValue with an rpm figure, and
        /// a second conversion has to start from Hz again.
        /// </summary>
        private void Convert_Range_IV_DV_SpeedValue(int GroupIndex, int ParaIndex,int Sfactor)
        {
            int rpmHzValue;
            switch (RangeParameters[GroupIndex][ParaIndex].GroupNO)
            {
                case 1:
                    switch (RangeParameters[GroupIndex][ParaIndex].ParaNO)
                    {
                        case 1:
                        case 11:
                            // 50.0 for kW sets and 60.0 otherwise, matching
                            // Initialize_RangeParas_G1.
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
                            break;
                        case 2:
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                    }
                    break;
                case 2:
                    switch (RangeParameters[GroupIndex][ParaIndex].ParaNO)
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
            // Exact text comparison: only the string "0" selects Hz mode, as in Get_S_P_Factor.
            if ("0" == RangeParameters[0][(int)RI_G1.P110].CurrentValue)
            {
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = HZ;
                // Hz mode: internal values are rescaled to ten counts per Hz before
                // Convert_Range_IV_DV_Normal renders them; multiplying before dividing keeps
                // precision, e.g. 3000 with Sfactor 60 gives 500, and 750 with Sfactor 15 also
                // gives 500.
                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue * 10 / Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue * 10 / Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue * 10 / Sfactor;
                Convert_Range_IV_DV_Normal(GroupIndex, ParaIndex);

            }
            else
            {
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = RPM;
                // Rpm mode: internal / PFactor × (60 / Sfactor), all in integer steps, e.g. 3000 /
                // 2 × (60 / 60) = 1500 rpm; with Sfactor 15 the factor is 4, so 750 / 2 × 4 =
                // 1500. Current, max and min are each clamped to 60000.
                rpmHzValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue / PFactor * (60 / Sfactor);
                RangeParameters[GroupIndex][ParaIndex].CurrentValue = Convert.ToString((rpmHzValue > 60 * 1000) ? 60 * 1000 : rpmHzValue);
                rpmHzValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue / PFactor * (60 / Sfactor);
                RangeParameters[GroupIndex][ParaIndex].MaxValue = Convert.ToString((rpmHzValue > 60 * 1000) ? 60 * 1000 : rpmHzValue);
                rpmHzValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue / PFactor * (60 / Sfactor);
                RangeParameters[GroupIndex][ParaIndex].MinValue = Convert.ToString((rpmHzValue > 60 * 1000) ? 60 * 1000 : rpmHzValue);
                // The default is still Hz text here and is turned into rpm as Hz × 60 / PFactor,
                // e.g. "50.0" with PFactor 2 gives "1500"; the same NumberFormat as elsewhere
                // reads the decimal point.
                RangeParameters[GroupIndex][ParaIndex].DefaultValue = Convert.ToString((int)(float.Parse(RangeParameters[GroupIndex][ParaIndex].DefaultValue, MainForm.us.NumberFormat) * 60 / PFactor));
            }
        }
        /// <summary>
        /// Rebuilds every display value from the internal values read from the drive. Power unit,
        /// voltage and size come first from the P2-40 word. P109 and P110 are converted next so
        /// that Get_S_P_Factor can read them, and only then are the speed parameters converted,
        /// because they depend on Sfactor and PFactor. In each group the range parameters are
        /// handled before the list parameters.
        /// </summary>
        public override void WriteParaSet_ConvertInternalValue()
        {
            //get the size & voltage level form group3
            PowerRating powerRating = new PowerRating();
            // Decodes the rating word held in P2-40 into powerRating, which sets PowerUnit,
            // ParaSetVoltage and ParaSetSize and later yields the text that selects the P2-40
            // entry.
            SerialCommunication.Get_PowerRating(this.ListParameters[1][(int)LI_G2.P240].Decimal, this.ListParameters[1][(int)LI_G2.P240].Boundary, this.ListParameters[1][(int)LI_G2.P240].InternalValue_CurrentValue,
                ListParameters[1][(int)LI_G2.P240].DisplaySymbol, ref powerRating);
            this.PowerUnit = powerRating.PowerUnit;
            this.ParaSetVoltage = powerRating.Voltage;
            this.ParaSetSize = powerRating.Size;
            int Sfactor = 0;
			 // P109's default is forced to 50 for kW and 60 otherwise before conversion, so a set
			 // whose unit came in with the decoded rating gets the matching default.
			 if(PowerUnit == "kW"){
				if(RangeParameters[0][(int)RI_G1.P109].DefaultValue != "50"){
					RangeParameters[0][(int)RI_G1.P109].DefaultValue = "50";
				}				
			}else{
				if(RangeParameters[0][(int)RI_G1.P109].DefaultValue != "60"){
					RangeParameters[0][(int)RI_G1.P109].DefaultValue = "60";
				}
			}	
				
				
            // These two must be in display form before Get_S_P_Factor parses their current text;
            // converting them later would compute Sfactor and PFactor from stale strings.
            Convert_Range_IV_DV_Normal(0, (int)RI_G1.P109);
            Convert_Range_IV_DV_Normal(0, (int)RI_G1.P110);
            Get_S_P_Factor(ref Sfactor);
            // NUMBER_GROUPS bounds the outer loop; each element's GroupNO and ParaNO, not its
            // slot, choose the conversion.
            for (int i = 0; i < NUMBER_GROUPS; i++)
            {
                for (int j = 0; j < RangeParameters[i].Length; j++)
                {
                    switch (RangeParameters[i][j].GroupNO)
                    {
                        case 1:
                            switch (RangeParameters[i][j].ParaNO)
                            {
                                //rpm
                                case 1:
                                case 2:
                                case 11:
                                    // P1-01, P1-02 and P1-11 hold speeds, so they go through the
                                    // Hz/rpm conversion.
                                    Convert_Range_IV_DV_SpeedValue(i, j, Sfactor);
                                    break;

                                default:
                                    Convert_Range_IV_DV_Normal(i, j);
                                    break;
                            }
                            break;
                        case 2:
                            switch (RangeParameters[i][j].ParaNO)
                            {
                                // The low halves are filled in when their high half (ParaNO 12 or
                                // 14) is handled, so they are skipped here whichever one the loop
                                // meets first.
                                case 121:
                                case 141:
                                    break;
                                case 14:
                                    // Unpacks the word read into P214H: high byte to P214L, low
                                    // byte to P214H. Example 0x6432: 0x6432 / 0x1000 × 16 = 96
                                    // plus 0x432 / 0x100 = 4 gives L = 100, and 0x6432 % 0x1000 %
                                    // 0x100 = 0x32 gives H = 50. The local named P214L holds the
                                    // whole packed word, not the low half.
                                    int P214L = RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue;
                                    int P214L_High = P214L / 0x1000 * 16 + P214L % 0x1000 / 0x100;
                                    int P214L_IV = P214L % 0x1000 % 0x100;
                                    RangeParameters[1][(int)RI_G2.P214H].CurrentValue = P214L_IV.ToString();
                                    RangeParameters[1][(int)RI_G2.P214L].CurrentValue = P214L_High.ToString();
                                    // Max and min of the high half are shown as their raw internal
                                    // numbers, and the low half's maximum becomes the high half's
                                    // current value, the same bound ModifyParaSet keeps when
                                    // P2-14H is edited.
                                    RangeParameters[1][(int)RI_G2.P214H].MaxValue = RangeParameters[1][(int)RI_G2.P214H].InternalValue_MaxValue.ToString();
                                    RangeParameters[1][(int)RI_G2.P214H].MinValue = RangeParameters[1][(int)RI_G2.P214H].InternalValue_MinValue.ToString();
                                    RangeParameters[1][(int)RI_G2.P214L].MaxValue = RangeParameters[1][(int)RI_G2.P214H].CurrentValue;
                                    break;
                                case 12:
                                    // Same unpacking for P2-12: e.g. 0x1450 gives P212L = 20 and
                                    // P212H = 80, and P212L's maximum becomes "80".
                                    int P212L = RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue;
                                    int P212L_High = P212L / 0x1000 * 16 + P212L % 0x1000 / 0x100;
                                    int P212L_IV = P212L % 0x1000 % 0x100;
                                    RangeParameters[1][(int)RI_G2.P212H].CurrentValue = P212L_IV.ToString();
                                    RangeParameters[1][(int)RI_G2.P212L].CurrentValue = P212L_High.ToString();
                                    RangeParameters[1][(int)RI_G2.P212H].MaxValue = RangeParameters[1][(int)RI_G2.P212H].InternalValue_MaxValue.ToString();
                                    RangeParameters[1][(int)RI_G2.P212H].MinValue = RangeParameters[1][(int)RI_G2.P212H].InternalValue_MinValue.ToString();
                                    RangeParameters[1][(int)RI_G2.P212L].MaxValue = RangeParameters[1][(int)RI_G2.P212H].CurrentValue;
                                    break;
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                    // P2-02 to P2-10 are the group 2 speed references and share
                                    // the Hz/rpm conversion.
                                    Convert_Range_IV_DV_SpeedValue(i, j, Sfactor);
                                    break;
                                default:
                                    Convert_Range_IV_DV_Normal(i, j);
                                    break;
                            }
                            break;
                        default:
                            Convert_Range_IV_DV_Normal(i, j);
                            break;
                    }

                }
                // List parameters: the internal value is normally the option index itself, with
                // the trip log, the run time and the rating handled separately.
                for (int j = 0; j < ListParameters[i].Length; j++)
                {
                    switch (ListParameters[i][j].GroupNO)
                    {
                        case 1:
                            switch (ListParameters[i][j].ParaNO)
                            {
                                // P1-13 keeps its current index; its internal value is consumed by
                                // the four digit entries below.
                                case 13:
                                    break;
                                // Each trip log entry takes one hex digit of P1-13's internal
                                // value, the most significant going to entry 134. Example 0x2301:
                                // entry 134 gets 2, 133 gets 3, 132 gets 0 and 131 gets 1. P1-13's
                                // internal value is read, not its index, so the order in which the
                                // loop meets these entries does not matter, and each list has 16
                                // texts for digit values 0 to 15.
                                case 134:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue / 0x1000;
                                    break;
                                // Second digit: 0x2301 % 0x1000 / 0x100 = 3.
                                case 133:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue % 0x1000 / 0x100;
                                    break;
                                // Third digit: 0x2301 % 0x1000 % 0x100 / 0x10 = 0.
                                case 132:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue % 0x1000 % 0x100 / 0x10;
                                    break;
                                // Lowest digit: 0x2301 % 0x1000 % 0x100 % 0x10 = 1.
                                case 131:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue % 0x1000 % 0x100 % 0x10;
                                    break;
                                default:
                                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].InternalValue_CurrentValue;
                                    break;
                            }
                            break;
                        case 2:
                            switch (ListParameters[i][j].ParaNO)
                            {
                                case 24:
                                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].InternalValue_CurrentValue;
                                    // The option list is swapped for the one that suits size,
                                    // voltage and P109 while keeping the index just read
                                    // (ResetDefault false); P109 is already whole-number display
                                    // text at this point, so Convert.ToInt32 can parse it.
                                    this.Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), false);
                                    break;
                                case 39:
                                    // P2-39 is read-only and has no real options: its single list
                                    // text is rewritten to show the value. With the hour display
                                    // symbol the internal value is shown as whole hours, e.g. 1234
                                    // gives "1234hours".
                                    if (DISPLAYSYMBOL_HOUR==ListParameters[i][j].DisplaySymbol)//P2-39
                                    {
                                       ListParameters[i][j].ParameterList[0] = ListParameters[i][j].InternalValue_CurrentValue + "hours";
                                    }
                                    else
                                    {
                                       // Otherwise the high byte gives hours and the low byte
                                       // minutes, each rebuilt from two hex digits, e.g. 0x0A1E
                                       // gives 0 × 16 + 10 = 10 hours and 1 × 16 + 14 = 30
                                       // minutes.
                                       int[] currentValues = new int[4];
                                       currentValues[0] = ListParameters[i][j].InternalValue_CurrentValue / 0x1000;
                                       currentValues[1] = ListParameters[i][j].InternalValue_CurrentValue % 0x1000 / 0x100;
                                       currentValues[2] = ListParameters[i][j].InternalValue_CurrentValue % 0x1000 % 0x100 / 0x10;
                                       currentValues[3] = ListParameters[i][j].InternalValue_CurrentValue % 0x1000 % 0x100 % 0x10;
                                       ListParameters[i][j].ParameterList[0] = Convert.ToString(currentValues[0] * 16 + currentValues[1]) + " hours " + Convert.ToString(currentValues[2]*16 + currentValues[3]) + " minutes";
                                    }
                                    break;
                                case 40:
								    // Chooses the kW or HP rating list for the decoded unit, then
								    // rebuilds the entry text from powerRating and looks for an
								    // exact match in it.
								    ListParameters[1][(int)LI_G2.P240].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
                                    // Size, power value, unit and voltage are joined with single
                                    // spaces, e.g. "Size2 1.5kW 400V 3 phase output"; any
                                    // difference in decimals or spacing leaves no match.
                                    string currentValue = "Size" + powerRating.Size.ToString() + " " + powerRating.PowerValue + powerRating.PowerUnit + " " + powerRating.Voltage + " 3 phase output";
                                    for (int k = 0; k < (ListParameters[1][(int)LI_G2.P240].ParameterList).Length; k++)
                                    {
                                        // On a match the index k selects the RatingData row for
                                        // P1-08's default, and P1-07's default becomes the voltage
                                        // without its "V", e.g. "400V" gives "400". With no match
                                        // the current index and both defaults stay as they were.
                                        if (currentValue == ListParameters[1][(int)LI_G2.P240].ParameterList[k])
                                        {
                                            ListParameters[1][(int)LI_G2.P240].CurrentIndex = k;
                                            WriteRangePara_Default_DV(0, (int)RI_G1.P108, RatingData[k][0]);
                                            WriteRangePara_Default_DV(0, (int)RI_G1.P107, powerRating.Voltage.Replace("V", ""));
                                            break;
                                        }
                                    }
                                    break;
                                default:
                                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].InternalValue_CurrentValue;
                                    break;
                            }
                            break;
                        default:
                            ListParameters[i][j].CurrentIndex = ListParameters[i][j].InternalValue_CurrentValue;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a parameter set from saved file data: the same table sizing and defaults as a
        /// fresh set, then the file's values over them, then the P4-05 migration for file versions
        /// up to 200, and finally size, voltage and the P2-24 option list for the loaded P109.
        /// </summary>
        public ParaDoc_ODPCDrive(string dataFromFile, string FileDirectory, string FileName, int fileVersion)
            : base(dataFromFile, FileDirectory, FileName, fileVersion)
        {
            #region Initialize the Parameter Description
            Initialize_NecessaryVariables();
            #endregion

            #region 2000-Initialize the Parameter Set Structure
            Initialize_ParaSet();
            //The following two call must not be changed
            Load_LanguageDescription();

            //after read ParaSet, the range values may be changed
            Read_ParaSet_File();

            // For file versions up to 200, P4-05 is moved onto the 0.50 to 0.99 range with no
            // unit; both branches below end there.
            if (ParaFileVersion <= 200)//V1.04
            {
                if (group5_6_Valid)
                {
                    // When extra group data is present and P4-05 is not yet on the new range (its
                    // minimum is not "0.50"), the old P4-05 value and three extra parameters are
                    // shuffled: the new P4-05 text is "0." followed by extra (0,4), e.g. 85 gives
                    // "0.85"; extra (0,5) moves into (0,4); the old P4-05 value × 1000 goes into
                    // (0,5); and extra (0,2) is multiplied by 10.
                    if (RangeParameters[3][(int)RI_G4.P405].MinValue != "0.50")
                    {
                        int currentPara5_04_IV = this.ReadExtraPara_IV(0, 4);
                        // Captured before P4-05 is overwritten, e.g. an old text "1.5" becomes
                        // 1500, and stored into extra (0,5) below.
                        int currentValue = (int)(double.Parse(RangeParameters[3][(int)RI_G4.P405].CurrentValue, MainForm.us.NumberFormat) * 1000);
                        RangeParameters[3][(int)RI_G4.P405].DefaultValue = "0.85";
                        RangeParameters[3][(int)RI_G4.P405].MaxValue = "0.99";
                        RangeParameters[3][(int)RI_G4.P405].MinValue = "0.50";
                        RangeParameters[3][(int)RI_G4.P405].CurrentValue = "0." + Convert.ToString(currentPara5_04_IV);
                        //solve conflict between new and old setting
                        currentPara5_04_IV = this.ReadExtraPara_IV(0, 5);
                        this.WriteExtraPara_IV(currentPara5_04_IV, 0, 4);
                        this.WriteExtraPara_IV(currentValue, 0, 5);
                        //to same factor as group2-02
                        currentPara5_04_IV = this.ReadExtraPara_IV(0, 2);
                        currentPara5_04_IV = currentPara5_04_IV * 10;
                        this.WriteExtraPara_IV(currentPara5_04_IV, 0, 2);
                    }
                    // A null unit means nothing is appended when the value is shown.
                    RangeParameters[3][(int)RI_G4.P405].ParameterUnit = null;
                }
                else
                {
                    // Without extra group data P4-05 simply starts at 0.85 on the new range.
                    RangeParameters[3][(int)RI_G4.P405].DefaultValue = "0.85";
                    RangeParameters[3][(int)RI_G4.P405].MaxValue = "0.99";
                    RangeParameters[3][(int)RI_G4.P405].MinValue = "0.50";
                    RangeParameters[3][(int)RI_G4.P405].CurrentValue = "0.85";

                    RangeParameters[3][(int)RI_G4.P405].ParameterUnit = null;
                }
            }
            // Size and voltage are taken from the loaded set so that Set_CorrectP224ParaList,
            // which reads them, picks the right option table; false keeps P2-24's loaded index.
            this.ParaSetSize = Get_SizeNO();
            this.ParaSetVoltage = Get_Voltage();

            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), false);
            #endregion
        }

        /// <summary>
        /// Reads the file through the base class, then adjusts entries saved by older file
        /// versions.
        /// </summary>
        protected override void Read_ParaSet_File()
        {
            base.Read_ParaSet_File();

            //Version 1.04
            if (ParaFileVersion <= 200)
            {
#region add a 0 behind of 1.0 for P1-09 and  P2-19
                // P2-31 and P2-34 gain a trailing ".0" on every field, e.g. "100" becomes "100.0",
                // but only when P2-31's MinValue does not already end in ".0". That one test
                // decides for both parameters, and since "0" becomes "0.0", a second pass appends
                // nothing.
                string maxvalue = this.RangeParameters[1][(int)RI_G2.P231].MinValue;
                if (!maxvalue.EndsWith(".0"))
                {
                    RangeParameters[1][(int)RI_G2.P231].DefaultValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].MaxValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].MinValue += ".0";
                    RangeParameters[1][(int)RI_G2.P231].CurrentValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].DefaultValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].MaxValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].MinValue += ".0";
                    RangeParameters[1][(int)RI_G2.P234].CurrentValue += ".0";
                }
#endregion

            }

            //version 1.04
            if (ParaFileVersion < 200)
            {
                // Files below version 200 stored P2-40 as an index into the older kW table; that
                // index is turned into the old text, which is then looked up in the current kW
                // list. If the text is found the index is replaced, otherwise the stored index is
                // kept; the kW list is searched whatever the power unit.
                int CurrentIndex_Option = ListParameters[1][(int)LI_G2.P240].CurrentIndex;
                string PowerRating_Option = ParaDoc_Drive.PowerRatingList_kW_V104[CurrentIndex_Option];
                for (int i = 0; i < PowerRatingList_kW.Length; i++)
                {
                    if (PowerRating_Option == PowerRatingList_kW[i])
                    {
                        ListParameters[1][(int)LI_G2.P240].CurrentIndex = i;
                    }
                }
            }
        }
        /// <summary>
        /// Compares the given text with the P2-40 entry now selected; only an exact, case-sensitive
        /// match counts.
        /// </summary>
        public override bool Judge_PowerRatingCompatible(string FoundPowerRating)
        {
            if (FoundPowerRating == ListParameters[1][(int)LI_G2.P240].ParameterList[ListParameters[1][(int)LI_G2.P240].CurrentIndex])
                return true;
            return false;
        }
        /// <summary>
        /// P2-40 and the low halves 121 and 141 are left out of a download, and every other
        /// parameter is included; a low half is mapped onto parameter 12 or 14 by
        /// ModifySpecial_WritePara.
        /// </summary>
        public override bool Judge_TransferPara_DownloadParaSet(int GroupNO, int ParaNO)
        {
            switch (GroupNO)
            {
                case 2:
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
        /// Parses P2-27's display text as an integer; the text is a whole number because that
        /// parameter goes through the F0 branch of Convert_Edit_String.
        /// </summary>
        public override int Get_AddressParaValue()
        {
            return Convert.ToInt32(this.RangeParameters[1][(int)RI_G2.P227].CurrentValue);
        }
        /// <summary>
        /// Sets the per-group counts and allocates the description and parameter arrays. The counts
        /// are static members of ParaDoc_Drive, so constructing this class overwrites them for
        /// every ParaDoc_Drive instance. Range plus list counts give 18, 42, 10 and 10 rows, the
        /// row numbers Get_ParaIndex maps.
        /// </summary>
        private void Initialize_NecessaryVariables()
        {
            ParaDoc_Drive.NUMBER_RANGEPARAS = new int[] { 10, 24, 0, 7 };
            ParaDoc_Drive.NUMBER_LISTPARAS = new int[] { 8, 18, 10, 3 };
            ParaDoc_Drive.NUMBER_PARAS = new int[] { NUMBER_RANGEPARAS[0] + NUMBER_LISTPARAS[0], NUMBER_RANGEPARAS[1] + NUMBER_LISTPARAS[1], NUMBER_RANGEPARAS[2] + NUMBER_LISTPARAS[2], NUMBER_RANGEPARAS[3] + NUMBER_LISTPARAS[3] };
            // Loads the default short and long descriptions for every group and the 31 group 0
            // entries; 31 is also the count Load_LanguageDescription loops over.
            ImportLangText LanguageLoader = new ImportLangText(ParaDoc_Drive.DescriptionText_Default, 1);
            for (int i = 0; i < NUMBER_GROUPS; i++)
            {
                this.ShortDescription_Default[i] = LanguageLoader.Get_ShortDescription(i);
                this.LongDescription_Default[i] = LanguageLoader.Get_LongDescription(i);
            }
            for (int i = 0; i < 31; i++)
            {
                Group0ShortDescription_Default[i] = LanguageLoader.Get_Group0ShortDescription(i);
                Group0LongDescription_Default[i] = LanguageLoader.Get_Group0LongDescription(i);
            }

            // Description arrays are sized per group from NUMBER_PARAS, so they have to be created
            // after the counts above.
            for (int i = 0; i < this.ShortDescription_Current.Length; i++)
            {
                ShortDescription_Current[i] = new string[ParaDoc_Drive.NUMBER_PARAS[i]];
            }
            for (int i = 0; i < this.LongDescription_Current.Length; i++)
            {
                LongDescription_Current[i] = new string[ParaDoc_Drive.NUMBER_PARAS[i]];
            }

            // Range and list arrays per group use the two count tables; every enum slot value must
            // stay below the size set here.
            for (int i = 0; i < this.RangeParameters.Length; i++)
            {
                RangeParameters[i] = new ParaDoc_Drive.RangeParameter[ParaDoc_Drive.NUMBER_RANGEPARAS[i]];
            }
            for (int i = 0; i < this.ListParameters.Length; i++)
            {
                ListParameters[i] = new ParaDoc_Drive.ListParameter[ParaDoc_Drive.NUMBER_LISTPARAS[i]];
            }
            // Reserved rows per group: row 6 of group 1 (P1-06, whose only option is "0") and rows
            // 1 to 10 of group 3 (each with the single option "0"); groups 2 and 4 hold only -1,
            // which is not a row number Get_ParaIndex uses.
            Para_Reserved[0] = new int[] { 6 };
            Para_Reserved[1] = new int[] { -1 };
            Para_Reserved[2] = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            Para_Reserved[3] = new int[] { -1 };
        }

        /// <summary>
        /// Replaces P2-24's option list according to size, voltage and P109, and sets its default
        /// index; with ResetDefault true the current index is also set to that default. Each branch
        /// picks a table row by P109 thresholds, e.g. size 3 with P109 = 600 uses P224List_S34[2].
        /// A size/voltage pair that matches no branch leaves P2-24 as it was.
        /// </summary>
        private void Set_CorrectP224ParaList(int p109Value, bool ResetDefault)
        {
            // Sizes 1 and 2 at 230 V share one five-row table with thresholds 250, 500, 1000, 1500
            // and above.
            if ((this.ParaSetSize == 1 || this.ParaSetSize == 2) && ParaSetVoltage == VOLTAGE_230)
            {
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[1]);
                else if (p109Value <= 1000)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[2]);
                else if (p109Value <= 1500)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[3]);
                else
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[4]);
                // The default index comes from P224_DefaultIndex, one entry per branch, so it does
                // not vary with P109.
                this.WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[0]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[0]);
            }
            else if (this.ParaSetSize == 2 && (ParaSetVoltage == VOLTAGE_400 || ParaSetVoltage == VOLTAGE_460))
            {
                // Size 2 at 400 V or 460 V uses P224List_S2_400 with the same five thresholds.
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[1]);
                else if (p109Value <= 1000)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[2]);
                else if (p109Value <= 1500)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[3]);
                else
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[4]);
                this.WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[1]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[1]);
            }
            else if (this.ParaSetSize == 3 || this.ParaSetSize == 4)
            {
                // Sizes 3 and 4 use four rows; P109 above 1000 takes the last one.
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[1]);
                else if (p109Value <= 1000)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[2]);
                else
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[3]);
                this.WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[2]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[2]);
            }
            else if (this.ParaSetSize == 5 || this.ParaSetSize == 6)
            {
                // Sizes 5 and 6 use three rows; P109 above 500 takes the last one.
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[1]);
                else
                    this.WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[2]);
                this.WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[3]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[3]);
            }
        }

        /// <summary>
        /// Loads descriptions for the current language and falls back to the default language if
        /// loading throws, then copies the group 0 short descriptions into Group0Parameters.
        /// </summary>
        public override void Load_LanguageDescription()
        {
            if (this.Language == LANGUAGEDEFAULT)
            {
                Load_LanguageDescription_Default();
            }
            else
            {
                try
                {
                    Load_LanguageDescription_Other(1);
                }
                catch (Exception e)
                {
                    // The language is switched before the recursive call, so the retry takes the
                    // default branch instead of recursing again; the message appears after the
                    // defaults are loaded, and the fallback is stored in the configuration.
                    language = LANGUAGEDEFAULT;
                    this.Load_LanguageDescription();
                    MessageBox.Show(e.Message + "\nLoad language description file failed. Default language description will be loaded.", "LORBEVEL DriveManager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MainForm.Configurations.Language = language;
                }
            }
            // Runs on both paths, so Group0Parameters must hold its 31 entries before this method
            // is called.
            for (int i = 0; i < 31; i++)
                this.Group0Parameters[i].Description = this.ReadGroup0ShortDescription(i);
        }
        /// <summary>
        /// Range parameters are set up before list parameters; neither step reads values from the
        /// other.
        /// </summary>
        private void Initialize_ParaSet()
        {
            this.Initialize_RangeParas();
            this.Initialize_ListParas();
        }

        private void Initialize_RangeParas()
        {
            this.Initialize_RangeParas_G1();
            this.Initialize_RangeParas_G2();
            this.Initialize_RangeParas_G3();
            this.Initialize_RangeParas_G4();

            // Every range parameter starts with its current value equal to its default.
            for (int i = 0; i < NUMBER_GROUPS; i++)
                for (int j = 0; j < RangeParameters[i].Length; j++)
                    RangeParameters[i][j].CurrentValue = RangeParameters[i][j].DefaultValue;
        }
        private void Initialize_RangeParas_G1()
        {
            // Speed ranges follow the power unit: 50.0 Hz default and 250.0 Hz max for kW, 60.0
            // and 300.0 otherwise.
            RangeParameters[0][(int)RI_G1.P101].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P101].MaxValue = (PowerUnit == "kW") ? "250.0" : "300.0";
            RangeParameters[0][(int)RI_G1.P101].MinValue = "0.0";
            RangeParameters[0][(int)RI_G1.P101].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P101].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P101].ParaNO = 1;

            RangeParameters[0][(int)RI_G1.P102].DefaultValue = "0.0";
            // P1-02's maximum starts at the nominal frequency; ModifyParaSet later ties it to
            // P1-01's value.
            RangeParameters[0][(int)RI_G1.P102].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P102].MinValue = "0.0";
            RangeParameters[0][(int)RI_G1.P102].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P102].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P102].ParaNO = 2;

            RangeParameters[0][(int)RI_G1.P103].DefaultValue = "5.0";
            // The max has no decimal; Convert_Edit_String reformats only the current text of this
            // parameter, so it stays "3000".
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

            // 230 V range by default; choosing a rating in P2-40 replaces default, current and max
            // with 230/250, 575/600, or 400-or-460/500.
            RangeParameters[0][(int)RI_G1.P107].DefaultValue = "230";
            RangeParameters[0][(int)RI_G1.P107].MaxValue = "250";
            RangeParameters[0][(int)RI_G1.P107].MinValue = "20";
            RangeParameters[0][(int)RI_G1.P107].ParameterUnit = "V";
            RangeParameters[0][(int)RI_G1.P107].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P107].ParaNO = 7;

            // Starts at RatingData row 1 (4.3 / 0.8), which is P2-40's default index.
            RangeParameters[0][(int)RI_G1.P108].DefaultValue = "4.3";
            RangeParameters[0][(int)RI_G1.P108].MaxValue = "4.3";
            RangeParameters[0][(int)RI_G1.P108].MinValue = "0.8";
            RangeParameters[0][(int)RI_G1.P108].ParameterUnit = "A";
            RangeParameters[0][(int)RI_G1.P108].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P108].ParaNO = 8;

            // Whole-number text, because Get_S_P_Factor and ModifyParaSet parse P109 with
            // Convert.ToInt32.
            RangeParameters[0][(int)RI_G1.P109].DefaultValue = (PowerUnit == "kW") ? "50" : "60";
            RangeParameters[0][(int)RI_G1.P109].MaxValue = "1000";
            RangeParameters[0][(int)RI_G1.P109].MinValue = "25";
            RangeParameters[0][(int)RI_G1.P109].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P109].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P109].ParaNO = 9;

            // "0" is below the 375 minimum, but Check_InputValueRange accepts 0 for P1-10, and "0"
            // keeps the speed parameters in Hz. Editing P109 later resets this range to P109 × 6
            // up to P109 × 60.
            RangeParameters[0][(int)RI_G1.P110].DefaultValue = "0";
            RangeParameters[0][(int)RI_G1.P110].MaxValue = "3000";
            RangeParameters[0][(int)RI_G1.P110].MinValue = "375";
            RangeParameters[0][(int)RI_G1.P110].ParameterUnit = RPM;
            RangeParameters[0][(int)RI_G1.P110].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P110].ParaNO = 10;

            // The max equals the nominal frequency and the minimum is its negative, e.g. "-50.0";
            // ModifyParaSet keeps that symmetry when P1-01 changes.
            RangeParameters[0][(int)RI_G1.P111].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P111].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P111].MinValue = "-" + RangeParameters[0][(int)RI_G1.P111].MaxValue;
            RangeParameters[0][(int)RI_G1.P111].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P111].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P111].ParaNO = 11;

            // Access code compared with P2-37 in Judge_ExtendParaAcc.
            RangeParameters[0][(int)RI_G1.P114].DefaultValue = "0";
            RangeParameters[0][(int)RI_G1.P114].MaxValue = "30000";
            RangeParameters[0][(int)RI_G1.P114].MinValue = "0";
            RangeParameters[0][(int)RI_G1.P114].ParameterUnit = null;
            RangeParameters[0][(int)RI_G1.P114].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P114].ParaNO = 14;
        }

        /// <summary>
        /// Group 2 range defaults. The speed references P2-02 to P2-08 are symmetric about zero,
        /// while P2-09 and P2-10 start at 0; all of them follow the power unit's nominal frequency.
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
            RangeParameters[1][(int)RI_G2.P202].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P202].MinValue = "-" + RangeParameters[1][(int)RI_G2.P202].MaxValue;
            RangeParameters[1][(int)RI_G2.P202].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P202].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P202].ParaNO = 2;

            RangeParameters[1][(int)RI_G2.P203].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P203].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P203].MinValue = "-" + RangeParameters[1][(int)RI_G2.P203].MaxValue;
            RangeParameters[1][(int)RI_G2.P203].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P203].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P203].ParaNO = 3;

            RangeParameters[1][(int)RI_G2.P204].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P204].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P204].MinValue = "-" + RangeParameters[1][(int)RI_G2.P204].MaxValue;
            RangeParameters[1][(int)RI_G2.P204].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P204].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P204].ParaNO = 4;

            RangeParameters[1][(int)RI_G2.P205].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P205].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P205].MinValue = "-" + RangeParameters[1][(int)RI_G2.P205].MaxValue;
            RangeParameters[1][(int)RI_G2.P205].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P205].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P205].ParaNO = 5;

            RangeParameters[1][(int)RI_G2.P206].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P206].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P206].MinValue = "-" + RangeParameters[1][(int)RI_G2.P206].MaxValue;
            RangeParameters[1][(int)RI_G2.P206].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P206].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P206].ParaNO = 6;

            RangeParameters[1][(int)RI_G2.P207].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P207].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P207].MinValue = "-" + RangeParameters[1][(int)RI_G2.P207].MaxValue;
            RangeParameters[1][(int)RI_G2.P207].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P207].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P207].ParaNO = 7;

            RangeParameters[1][(int)RI_G2.P208].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P208].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P208].MinValue = "-" + RangeParameters[1][(int)RI_G2.P208].MaxValue;
            RangeParameters[1][(int)RI_G2.P208].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P208].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P208].ParaNO = 8;

            RangeParameters[1][(int)RI_G2.P209].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P209].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            // P2-09's minimum is later raised to P1-02, yet 0 stays accepted by
            // Check_InputValueRange and is left at 0 by ModifyParaSet.
            RangeParameters[1][(int)RI_G2.P209].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P209].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P209].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P209].ParaNO = 9;

            RangeParameters[1][(int)RI_G2.P210].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P210].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P210].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P210].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P210].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P210].ParaNO = 10;

            // High half of P2-12; its maximum becomes 100 or 200 depending on P2-11, and its value
            // bounds P2-12L.
            RangeParameters[1][(int)RI_G2.P212H].DefaultValue = "100";
            RangeParameters[1][(int)RI_G2.P212H].MaxValue = "100";
            RangeParameters[1][(int)RI_G2.P212H].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P212H].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P212H].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P212H].ParaNO = 12;

            // High half of P2-14, set up like P2-12H and driven by P2-13.
            RangeParameters[1][(int)RI_G2.P214H].DefaultValue = "100";
            RangeParameters[1][(int)RI_G2.P214H].MaxValue = "100";
            RangeParameters[1][(int)RI_G2.P214H].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P214H].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P214H].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P214H].ParaNO = 14;

            //P2.16
            RangeParameters[1][(int)RI_G2.P216].DefaultValue = "0.2";
            RangeParameters[1][(int)RI_G2.P216].MaxValue = "60"; // seconds
            RangeParameters[1][(int)RI_G2.P216].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P216].ParameterUnit = "s";
            RangeParameters[1][(int)RI_G2.P216].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P216].ParaNO = 16;

            //P2.20
            RangeParameters[1][(int)RI_G2.P220].DefaultValue = "0";
            // Whole seconds: P2-20 goes through the integer branches of both conversions.
            RangeParameters[1][(int)RI_G2.P220].MaxValue = "60";
            RangeParameters[1][(int)RI_G2.P220].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P220].ParameterUnit = "s";
            RangeParameters[1][(int)RI_G2.P220].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P220].ParaNO = 20;

            //P2.21
            RangeParameters[1][(int)RI_G2.P221].DefaultValue = "0.000";
            // Three decimals, stored ×1000 internally.
            RangeParameters[1][(int)RI_G2.P221].MaxValue = "30.000";
            RangeParameters[1][(int)RI_G2.P221].MinValue = "0.000";
            RangeParameters[1][(int)RI_G2.P221].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P221].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P221].ParaNO = 21;

            //P2.25
            RangeParameters[1][(int)RI_G2.P225].DefaultValue = "0.0";
            // The max has no decimals, like P1-03 and P1-04.
            RangeParameters[1][(int)RI_G2.P225].MaxValue = "3000";
            RangeParameters[1][(int)RI_G2.P225].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P225].ParameterUnit = "s";
            RangeParameters[1][(int)RI_G2.P225].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P225].ParaNO = 25;

            // The address read by Get_AddressParaValue and flagged by Judge_AddressParameter.
            RangeParameters[1][(int)RI_G2.P227].DefaultValue = "1";
            RangeParameters[1][(int)RI_G2.P227].MaxValue = "63";
            RangeParameters[1][(int)RI_G2.P227].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P227].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P227].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P227].ParaNO = 27;

            // Percent with one decimal, stored ×10.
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
            RangeParameters[1][(int)RI_G2.P234].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P234].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P234].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P234].ParaNO = 34;

            // Access code compared with P1-14 in Judge_ExtendParaAcc.
            RangeParameters[1][(int)RI_G2.P237].DefaultValue = "101";
            RangeParameters[1][(int)RI_G2.P237].MaxValue = "9999";
            RangeParameters[1][(int)RI_G2.P237].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P237].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P237].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P237].ParaNO = 37;

            // Low halves use ParaNO 141 and 121, which the other methods test to skip them or fold
            // them into 14 and 12; their maximum is later tied to the high half's value.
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
        /// Nothing to set: NUMBER_RANGEPARAS[2] is 0, so group 3 has no range slots.
        /// </summary>
        private void Initialize_RangeParas_G3()
        {

        }

        /// <summary>
        /// Group 4 range defaults; P4-09 and P4-10 are linked by ModifyParaSet.
        /// </summary>
        private void Initialize_RangeParas_G4()
        {
            //P4-03
            RangeParameters[3][(int)RI_G4.P403].DefaultValue = "1000";
            RangeParameters[3][(int)RI_G4.P403].MaxValue = "4096";
            RangeParameters[3][(int)RI_G4.P403].MinValue = "0";
            RangeParameters[3][(int)RI_G4.P403].ParameterUnit = null;
            RangeParameters[3][(int)RI_G4.P403].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P403].ParaNO = 3;
            //P4-04
            RangeParameters[3][(int)RI_G4.P404].DefaultValue = "0.050";
            // Thousandths of a second, stored ×1000.
            RangeParameters[3][(int)RI_G4.P404].MaxValue = "1.000";
            RangeParameters[3][(int)RI_G4.P404].MinValue = "0.010";
            RangeParameters[3][(int)RI_G4.P404].ParameterUnit = "s";
            RangeParameters[3][(int)RI_G4.P404].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P404].ParaNO = 4;
            //P4-05
            RangeParameters[3][(int)RI_G4.P405].DefaultValue = "0.75";
            // Overwritten from Rated_PF whenever P2-40 changes.
            RangeParameters[3][(int)RI_G4.P405].MaxValue = "0.99";
            RangeParameters[3][(int)RI_G4.P405].MinValue = "0.50";
            RangeParameters[3][(int)RI_G4.P405].ParameterUnit = null;
            RangeParameters[3][(int)RI_G4.P405].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P405].ParaNO = 5;


            RangeParameters[3][(int)RI_G4.P407].DefaultValue = "200";
            RangeParameters[3][(int)RI_G4.P407].MaxValue = "200";
            RangeParameters[3][(int)RI_G4.P407].MinValue = "0";
            RangeParameters[3][(int)RI_G4.P407].ParameterUnit = "%";
            RangeParameters[3][(int)RI_G4.P407].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P407].ParaNO = 7;

            RangeParameters[3][(int)RI_G4.P408].DefaultValue = "0.0";
            RangeParameters[3][(int)RI_G4.P408].MaxValue = "150";
            RangeParameters[3][(int)RI_G4.P408].MinValue = "0.0";
            RangeParameters[3][(int)RI_G4.P408].ParameterUnit = "%";
            RangeParameters[3][(int)RI_G4.P408].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P408].ParaNO = 8;

            RangeParameters[3][(int)RI_G4.P409].DefaultValue = "0.0";
            // The max starts at the nominal frequency; editing P109 sets it to P109 and then
            // rescales P4-10.
            RangeParameters[3][(int)RI_G4.P409].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[3][(int)RI_G4.P409].MinValue = "0.0";
            RangeParameters[3][(int)RI_G4.P409].ParameterUnit = HZ;
            RangeParameters[3][(int)RI_G4.P409].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P409].ParaNO = 9;

            RangeParameters[3][(int)RI_G4.P410].DefaultValue = "0";
            // The max starts at 230 and follows P1-07 whenever P1-07 is edited.
            RangeParameters[3][(int)RI_G4.P410].MaxValue = "230";
            RangeParameters[3][(int)RI_G4.P410].MinValue = "0";
            RangeParameters[3][(int)RI_G4.P410].ParameterUnit = "V";
            RangeParameters[3][(int)RI_G4.P410].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P410].ParaNO = 10;
        }
        /// <summary>
        /// Each list parameter's current index starts at its default index.
        /// </summary>
        private void Initialize_ListParas()
        {
            this.Initialize_ListParas_G1();
            this.Initialize_ListParas_G2();
            this.Initialize_ListParas_G3();
            this.Initialize_ListParas_G4();

            for (int i = 0; i < NUMBER_GROUPS; i++)
                for (int j = 0; j < ListParameters[i].Length; j++)
                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].DefaultIndex;
        }

        /// <summary>
        /// Group 1 list options; the four trip log entries share one list shape, so a digit indexes
        /// each of them alike.
        /// </summary>
        private void Initialize_ListParas_G1()
        {
            ListParameters[0][(int)LI_G1.P105].ParameterList = new string[] { "0: Ramp to stop (mains ride thro)", "1: Coast to stop", "2: Ramp to stop (Fast-Stop mode)" };
            ListParameters[0][(int)LI_G1.P105].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P105].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P105].ParaNO = 5;
            ListParameters[0][(int)LI_G1.P105].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P106].ParameterList = new string[] { "0" };
            ListParameters[0][(int)LI_G1.P106].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P106].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P106].ParaNO = 6;
            ListParameters[0][(int)LI_G1.P106].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P112].ParameterList = new string[] { "0: Terminal control", "1: Keypad control (fwd only)", "2: Keypad control (fwd/rev)", "3: Enable User PID control", "4: Modbus network control" };
            ListParameters[0][(int)LI_G1.P112].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P112].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P112].ParaNO = 12;
            ListParameters[0][(int)LI_G1.P112].DefaultIndex = 0;

            // Read-only container whose single text never changes; its internal value carries the
            // four trip log digits.
            ListParameters[0][(int)LI_G1.P1130].ParameterList = new string[] { "Trip log" };
            ListParameters[0][(int)LI_G1.P1130].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1130].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1130].ParaNO = 13;
            ListParameters[0][(int)LI_G1.P1130].DefaultIndex = 0;

            // Sixteen texts, one per hex digit value 0 to 15.
            ListParameters[0][(int)LI_G1.P1131].ParameterList = new string[] { "1 No fault", "1 OI-b", "1 O-I", "1 E-trip", "1 O-Uolt", "1 U-Uolt", "1 O-t", "1 U-t", "1 SPIN-F", "1 P-deF", "1 I.t-trP", "1 Ph-lb", "1 OL-br", "1 PS-trP", "1 SC-trP", "1 P-LOSS" };
            ListParameters[0][(int)LI_G1.P1131].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1131].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1131].ParaNO = 131;
            ListParameters[0][(int)LI_G1.P1131].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P1132].ParameterList = new string[] { "2 No fault", "2 OI-b", "2 O-I", "2 E-trip", "2 O-Uolt", "2 U-Uolt", "2 O-t", "2 U-t", "2 SPIN-F", "2 P-deF", "2 I.t-trP", "2 Ph-lb", "2 OL-br", "2 PS-trP", "2 SC-trP", "2 P-LOSS" };
            ListParameters[0][(int)LI_G1.P1132].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1132].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1132].ParaNO = 132;
            ListParameters[0][(int)LI_G1.P1132].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P1133].ParameterList = new string[] { "3 No fault", "3 OI-b", "3 O-I", "3 E-trip", "3 O-Uolt", "3 U-Uolt", "3 O-t", "3 U-t", "3 SPIN-F", "3 P-deF", "3 I.t-trP", "3 Ph-lb", "3 OL-br", "3 PS-trP", "3 SC-trP", "3 P-LOSS" };
            ListParameters[0][(int)LI_G1.P1133].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1133].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1133].ParaNO = 133;
            ListParameters[0][(int)LI_G1.P1133].DefaultIndex = 0;

            ListParameters[0][(int)LI_G1.P1134].ParameterList = new string[] { "4 No fault", "4 OI-b", "4 O-I", "4 E-trip", "4 O-Uolt", "4 U-Uolt", "4 O-t", "4 U-t", "4 SPIN-F", "4 P-deF", "4 I.t-trP", "4 Ph-lb", "4 OL-br", "4 PS-trP", "4 SC-trP", "4 P-LOSS" };
            ListParameters[0][(int)LI_G1.P1134].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1134].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1134].ParaNO = 134;
            ListParameters[0][(int)LI_G1.P1134].DefaultIndex = 0;
        }
        /// <summary>
        /// Group 2 list options; P2-11, P2-13, P2-24 and P2-40 have follow-up rules in
        /// ModifyParaSet.
        /// </summary>
        private void Initialize_ListParas_G2()
        {
            // ModifyParaSet sets P2-12H's max to 100 for options 4 and 6 and to 200 for option 5,
            // then resets P2-12H to 100.
            ListParameters[1][(int)LI_G2.P211].ParameterList = new string[] { "0: Drive Enabled", "1: Drive healthy", "2: Motor at target speed", "3: Motor speed > 0", "4: Motor speed > limit", "5: Motor torque > limit", "6: PID feedback > limit", "7: Motor Speed", "8: Motor torque", "9: Motor power (kW)", "10: Motor current" };
            ListParameters[1][(int)LI_G2.P211].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P211].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P211].ParaNO = 11;
            ListParameters[1][(int)LI_G2.P211].DefaultIndex = 7;

            // P2-13 drives P2-14H the same way P2-11 drives P2-12H.
            ListParameters[1][(int)LI_G2.P213].ParameterList = new string[] { "0: Drive Enabled", "1: Drive healthy", "2: Motor at target speed", "3: Motor speed > 0", "4: Motor speed > limit", "5: Motor torque > limit", "6: PID Analog In > limit" };
            ListParameters[1][(int)LI_G2.P213].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P213].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P213].ParaNO = 13;
            ListParameters[1][(int)LI_G2.P213].DefaultIndex = 1;

            ListParameters[1][(int)LI_G2.P215].ParameterList = new string[] { "0: Normally Open (NO)", "1: Normally Closed (NC)" };
            ListParameters[1][(int)LI_G2.P215].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P215].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P215].ParaNO = 15;
            ListParameters[1][(int)LI_G2.P215].DefaultIndex = 0;

            //need converting
            ListParameters[1][(int)LI_G2.P217].ParameterList = new string[] { "Edge - r", "Auto - 0", "Auto - 1", "Auto - 2", "Auto - 3", "Auto - 4", "Auto - 5" };
            ListParameters[1][(int)LI_G2.P217].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P217].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P217].ParaNO = 17;
            ListParameters[1][(int)LI_G2.P217].DefaultIndex = 1;

            ListParameters[1][(int)LI_G2.P218].ParameterList = new string[] { RESERVED };
            ListParameters[1][(int)LI_G2.P218].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P218].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P218].ParaNO = 18;
            ListParameters[1][(int)LI_G2.P218].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P219].ParameterList = new string[] { "0: Minimum speed", "1: previous speed", "2: 0Hz (Auto-run)", "3: Previous speed (Auto-run)" };
            ListParameters[1][(int)LI_G2.P219].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P219].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P219].ParaNO = 19;
            ListParameters[1][(int)LI_G2.P219].DefaultIndex = 1;

            ListParameters[1][(int)LI_G2.P222].ParameterList = new string[] { "0: 2nd analog input", "1: Speed", "2: Motor output torque" };
            ListParameters[1][(int)LI_G2.P222].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P222].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P222].ParaNO = 22;
            ListParameters[1][(int)LI_G2.P222].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P223].ParameterList = new string[]{
            "0: Disable", 
            "1: Enable + low braking power", 
            "2: Enable + high braking power", 
            "3: Enable + no protection"};
            ListParameters[1][(int)LI_G2.P223].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P223].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P223].ParaNO = 23;
            ListParameters[1][(int)LI_G2.P223].DefaultIndex = 0;

            // Placeholder table; Set_CorrectP224ParaList replaces it once size, voltage and P109
            // are known, and the selected text then sets P109's maximum in ModifyParaSet.
            ListParameters[1][(int)LI_G2.P224].ParameterList = P224List_S1_S2_230[0];
            ListParameters[1][(int)LI_G2.P224].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P224].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P224].ParaNO = 24;
            ListParameters[1][(int)LI_G2.P224].DefaultIndex = P224_DefaultIndex[0];

            // Default index 4 selects 115200bps.
            ListParameters[1][(int)LI_G2.P226].ParameterList = new string[] { "9600bps", "19200bps", "38400bps", "57600bps", "115200bps" };
            ListParameters[1][(int)LI_G2.P226].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P226].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P226].ParaNO = 26;
            ListParameters[1][(int)LI_G2.P226].DefaultIndex = 4;

            ListParameters[1][(int)LI_G2.P228].ParameterList = new string[] { 
            "0: Slave mode", 
            "1: Master mode" };
            ListParameters[1][(int)LI_G2.P228].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P228].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P228].ParaNO = 28;
            ListParameters[1][(int)LI_G2.P228].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P230].ParameterList = new string[]{ 
            "0...24V", 
            "0...10V",
            "-10V...10V",
            "-24V...24V"};
            ListParameters[1][(int)LI_G2.P230].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P230].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P230].ParaNO = 30;
            ListParameters[1][(int)LI_G2.P230].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P233].ParameterList = new string[] { 
            "0/24V(digital input)", 
            "0...10V",
            "4...20mA",
            "0...20mA"};
            ListParameters[1][(int)LI_G2.P233].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P233].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P233].ParaNO = 33;
            ListParameters[1][(int)LI_G2.P233].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P235].ParameterList = new string[] { 
            "0: Disable", 
            "1: Using P2-29 preset scaling value",
            "2: (Slave speed x P2-29) + Bi-An input",
            "3: (Slave speed x P2-29) x Bi-An input",
            };
            ListParameters[1][(int)LI_G2.P235].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P235].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P235].ParaNO = 35;
            ListParameters[1][(int)LI_G2.P235].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P236].ParameterList = new string[] { 
            "0...10V", 
            "4...20mA", 
            "10...0V",
            "20...4mA" };
            ListParameters[1][(int)LI_G2.P236].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P236].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P236].ParaNO = 36;
            ListParameters[1][(int)LI_G2.P236].DefaultIndex = 0;

            ListParameters[1][(int)LI_G2.P238].ParameterList = new string[] { 
            "0: Unlocked", 
            "1: Locked"
            };
            ListParameters[1][(int)LI_G2.P238].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P238].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P238].ParaNO = 38;
            ListParameters[1][(int)LI_G2.P238].DefaultIndex = 0;

            // Placeholder text; WriteParaSet_ConvertInternalValue writes the run time read from
            // the drive into it.
            ListParameters[1][(int)LI_G2.P239].ParameterList = new string[] { "0 hour 0 minute" };
            ListParameters[1][(int)LI_G2.P239].ReadOnly = true;
            ListParameters[1][(int)LI_G2.P239].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P239].ParaNO = 39;
            ListParameters[1][(int)LI_G2.P239].DefaultIndex = 0;

            // Default index 1 matches P1-08's initial 4.3 / 0.8, which is RatingData row 1.
            ListParameters[1][(int)LI_G2.P240].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
            ListParameters[1][(int)LI_G2.P240].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P240].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P240].ParaNO = 40;
            ListParameters[1][(int)LI_G2.P240].DefaultIndex = 1;
        }
        private void Initialize_ListParas_G3()
        {
            // Group 3 holds ten read-write entries, each with the single option "0" and each
            // listed as a reserved row.
            ListParameters[2][(int)LI_G3.P301].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P301].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P301].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P301].ParaNO = 1;
            ListParameters[2][(int)LI_G3.P301].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P302].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P302].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P302].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P302].ParaNO = 2;
            ListParameters[2][(int)LI_G3.P302].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P303].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P303].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P303].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P303].ParaNO = 3;
            ListParameters[2][(int)LI_G3.P303].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P304].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P304].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P304].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P304].ParaNO = 4;
            ListParameters[2][(int)LI_G3.P304].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P305].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P305].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P305].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P305].ParaNO = 5;
            ListParameters[2][(int)LI_G3.P305].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P306].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P306].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P306].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P306].ParaNO = 6;
            ListParameters[2][(int)LI_G3.P306].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P307].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P307].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P307].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P307].ParaNO = 7;
            ListParameters[2][(int)LI_G3.P307].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P308].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P308].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P308].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P308].ParaNO = 8;
            ListParameters[2][(int)LI_G3.P308].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P309].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P309].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P309].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P309].ParaNO = 9;
            ListParameters[2][(int)LI_G3.P309].DefaultIndex = 0;

            ListParameters[2][(int)LI_G3.P310].ParameterList = new string[] { "0" };
            ListParameters[2][(int)LI_G3.P310].ReadOnly = false;
            ListParameters[2][(int)LI_G3.P310].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P310].ParaNO = 10;
            ListParameters[2][(int)LI_G3.P310].DefaultIndex = 0;
        }
        private void Initialize_ListParas_G4()
        {
            // Default index 2 selects V/F speed control.
            ListParameters[3][(int)LI_G4.P401].ParameterList = new string[] { "0: Speed control (vector)", "1: Torque control (vector)", "2: Speed control (V/F)" };
            ListParameters[3][(int)LI_G4.P401].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P401].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P401].ParaNO = 1;
            ListParameters[3][(int)LI_G4.P401].DefaultIndex = 2;

            ListParameters[3][(int)LI_G4.P402].ParameterList = new string[] { "0: Disable", "1: Enable" };
            // Read-only option pair.
            ListParameters[3][(int)LI_G4.P402].ReadOnly = true;
            ListParameters[3][(int)LI_G4.P402].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P402].ParaNO = 2;
            ListParameters[3][(int)LI_G4.P402].DefaultIndex = 0;

            ListParameters[3][(int)LI_G4.P406].ParameterList = new string[] { "0: Preset value", "1: Bipolar ananlog input", "2: 2nd analog input", "3: Modbus master torque reference" };
            ListParameters[3][(int)LI_G4.P406].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P406].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P406].ParaNO = 6;
            ListParameters[3][(int)LI_G4.P406].DefaultIndex = 0;
        }
        /// <summary>
        /// Returns the selected rating text; an index outside the list throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override string Get_PowerRatingText()
        {
            int currentSelection = ListParameters[1][(int)LI_G2.P240].CurrentIndex;
            return ListParameters[1][(int)LI_G2.P240].ParameterList[currentSelection];
        }

        /// <summary>
        /// Grants extended access when P1-14 equals P2-37 or equals ParaDoc_Drive.COMMONACCESSCODE;
        /// both are parsed from display text, which is whole-number for these parameters.
        /// </summary>
        public override bool Judge_ExtendParaAcc()
        {
            int accessCode1 = Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P114));
            int accessCode2 = Convert.ToInt32(ReadRangePara_Current_DV(1, (int)RI_G2.P237));
            if (accessCode1 == accessCode2 || accessCode1 == ParaDoc_Drive.COMMONACCESSCODE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one list view row per parameter of a group: number, value with unit or option
        /// text, short description, and a "*" when the value differs from its default. Rows 1 to N
        /// are resolved through Get_ParaIndex, whose return value tells whether the slot is a range
        /// or a list parameter.
        /// </summary>
        public override System.Windows.Forms.ListViewItem[] ListView_ParameterSet_CreateItems(int GroupNO)
        {
            // GroupNO is 1-based here; GroupIndex is the array index used for every read below.
            int GroupIndex = GroupNO - 1;
            System.Windows.Forms.ListViewItem[] ListViewItems = new ListViewItem[ParaDoc_ODPCDrive.NUMBER_PARAS[GroupIndex]];
            for (int i = 0; i < ListViewItems.Length; i++)
            {
                int ParaIndex = -1;
                bool IsRangeParameter = Get_ParaIndex(GroupNO, i + 1, ref ParaIndex);
                int ParaNO = IsRangeParameter ? ReadRangePara_ParaNO(GroupIndex, ParaIndex) : ReadListPara_ParaNO(GroupIndex, ParaIndex);
                // Numbers are padded to two digits, e.g. 5 shows "05"; sub-entries would show
                // three digits such as "131", which is why they are blanked below.
                ListViewItems[i] = new System.Windows.Forms.ListViewItem(string.Format("{0:D2}", ParaNO));
                switch (GroupNO)
                {
                    case 1:
                        switch (ParaNO)
                        {
                            case 131:
                            case 132:
                            case 133:
                            case 134:
                                // Trip log digit rows show no number, so they read as part of
                                // P1-13.
                                ListViewItems[i].Text = "";
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        switch (ParaNO)
                        {
                            case 121:
                            case 141:
                                // Low halves show no number, so they appear under P2-12 and P2-14.
                                ListViewItems[i].Text = "";
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                if (IsRangeParameter)
                    ListViewItems[i].SubItems.Add(ReadRangePara_Current_DV(GroupNO - 1, ParaIndex) + this.ReadRangePara_Unit(GroupNO - 1, ParaIndex));
                else
                    ListViewItems[i].SubItems.Add(ReadListPara_CurrentSelection(GroupNO - 1, ParaIndex));
                // The description is looked up by row position i, not by slot, so descriptions
                // follow display order.
                ListViewItems[i].SubItems.Add(ReadShortDescription(GroupNO - 1, i));
                if (IsRangeParameter)
                {
                    // Changed-from-default is a text comparison, so "50" and "50.0" count as
                    // different.
                    if (ReadRangePara_Current_DV(GroupIndex, ParaIndex) == this.ReadRangePara_Default_DV(GroupIndex, ParaIndex))
                        ListViewItems[i].SubItems.Add(" ");
                    else
                        ListViewItems[i].SubItems.Add("*");

                }
                else
                {
                    if (ReadListPara_CurrentSelection(GroupIndex, ParaIndex) == this.ReadListPara_DefaultSelection(GroupIndex, ParaIndex))
                        ListViewItems[i].SubItems.Add(" ");
                    else
                        ListViewItems[i].SubItems.Add("*");
                }
            }

            return ListViewItems;
        }

        /// <summary>
        /// Maps a 1-based row of a group to a slot and returns true for a range slot, false for a
        /// list slot. A row with no case leaves ParaIndex as passed and still returns true, so rows
        /// have to stay within the group's NUMBER_PARAS count.
        /// </summary>
        public override bool Get_ParaIndex(int GroupNO, int RowNO, ref int ParaIndex)
        {
            bool found = true;
            switch (GroupNO)
            {
                case 1:
                    switch (RowNO)
                    {
                        case 1:
                            ParaIndex = (int)RI_G1.P101;
                            found = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G1.P102;
                            found = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G1.P103;
                            found = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G1.P104;
                            found = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G1.P107;
                            found = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G1.P108;
                            found = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G1.P109;
                            found = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G1.P110;
                            found = true;
                            break;
                        case 11:
                            ParaIndex = (int)RI_G1.P111;
                            found = true;
                            break;
                        // Row 18 is P1-14, after the trip log rows 13 to 17.
                        case 18:
                            ParaIndex = (int)RI_G1.P114;
                            found = true;
                            break;
                        case 5:
                            ParaIndex = (int)LI_G1.P105;
                            found = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G1.P106;
                            found = false;
                            break;
                        case 12:
                            ParaIndex = (int)LI_G1.P112;
                            found = false;
                            break;
                        case 13:
                            ParaIndex = (int)LI_G1.P1130;
                            found = false;
                            break;
                        case 14:
                            ParaIndex = (int)LI_G1.P1131;
                            found = false;
                            break;
                        case 15:
                            ParaIndex = (int)LI_G1.P1132;
                            found = false;
                            break;
                        case 16:
                            ParaIndex = (int)LI_G1.P1133;
                            found = false;
                            break;
                        case 17:
                            ParaIndex = (int)LI_G1.P1134;
                            found = false;
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:
                    switch (RowNO)
                    {
                        case 1:
                            ParaIndex = (int)RI_G2.P201;
                            found = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G2.P202;
                            found = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G2.P203;
                            found = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G2.P204;
                            found = true;
                            break;
                        case 5:
                            ParaIndex = (int)RI_G2.P205;
                            found = true;
                            break;
                        case 6:
                            ParaIndex = (int)RI_G2.P206;
                            found = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G2.P207;
                            found = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G2.P208;
                            found = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G2.P209;
                            found = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G2.P210;
                            found = true;
                            break;
                        // Rows 12 and 13 are P2-12's high and low halves and rows 15 and 16 are
                        // P2-14's, so after P2-11 each parameter sits one or two rows below its
                        // number.
                        case 12:
                            ParaIndex = (int)RI_G2.P212H;
                            found = true;
                            break;
                        case 13:
                            ParaIndex = (int)RI_G2.P212L;
                            found = true;
                            break;
                        case 15:
                            ParaIndex = (int)RI_G2.P214H;
                            found = true;
                            break;
                        case 16:
                            ParaIndex = (int)RI_G2.P214L;
                            found = true;
                            break;
                        case 18:
                            ParaIndex = (int)RI_G2.P216;
                            found = true;
                            break;
                        case 22:
                            ParaIndex = (int)RI_G2.P220;
                            found = true;
                            break;
                        case 23:
                            ParaIndex = (int)RI_G2.P221;
                            found = true;
                            break;
                        case 27:
                            ParaIndex = (int)RI_G2.P225;
                            found = true;
                            break;
                        case 29:
                            ParaIndex = (int)RI_G2.P227;
                            found = true;
                            break;
                        case 31:
                            ParaIndex = (int)RI_G2.P229;
                            found = true;
                            break;
                        case 33:
                            ParaIndex = (int)RI_G2.P231;
                            found = true;
                            break;
                        case 34:
                            ParaIndex = (int)RI_G2.P232;
                            found = true;
                            break;
                        case 36:
                            ParaIndex = (int)RI_G2.P234;
                            found = true;
                            break;
                        case 39:
                            ParaIndex = (int)RI_G2.P237;
                            found = true;
                            break;
                        case 11:
                            ParaIndex = (int)LI_G2.P211;
                            found = false;
                            break;
                        case 14:
                            ParaIndex = (int)LI_G2.P213;
                            found = false;
                            break;
                        case 17:
                            ParaIndex = (int)LI_G2.P215;
                            found = false;
                            break;
                        case 19:
                            ParaIndex = (int)LI_G2.P217;
                            found = false;
                            break;
                        case 20:
                            ParaIndex = (int)LI_G2.P218;
                            found = false;
                            break;
                        case 21:
                            ParaIndex = (int)LI_G2.P219;
                            found = false;
                            break;
                        case 24:
                            ParaIndex = (int)LI_G2.P222;
                            found = false;
                            break;
                        case 25:
                            ParaIndex = (int)LI_G2.P223;
                            found = false;
                            break;
                        case 26:
                            ParaIndex = (int)LI_G2.P224;
                            found = false;
                            break;
                        case 28:
                            ParaIndex = (int)LI_G2.P226;
                            found = false;
                            break;
                        case 30:
                            ParaIndex = (int)LI_G2.P228;
                            found = false;
                            break;
                        case 32:
                            ParaIndex = (int)LI_G2.P230;
                            found = false;
                            break;
                        case 35:
                            ParaIndex = (int)LI_G2.P233;
                            found = false;
                            break;
                        case 37:
                            ParaIndex = (int)LI_G2.P235;
                            found = false;
                            break;
                        case 38:
                            ParaIndex = (int)LI_G2.P236;
                            found = false;
                            break;
                        case 40:
                            ParaIndex = (int)LI_G2.P238;
                            found = false;
                            break;
                        case 41:
                            ParaIndex = (int)LI_G2.P239;
                            found = false;
                            break;
                        // Row 42, P2-40, is the last row of group 2.
                        case 42:
                            ParaIndex = (int)LI_G2.P240;
                            found = false;
                            break;
                        default:
                            break;
                    }
                    break;
                case 3:
                    switch (RowNO)
                    {
                        case 1:
                            ParaIndex = (int)LI_G3.P301;
                            found = false;
                            break;
                        case 2:
                            ParaIndex = (int)LI_G3.P302;
                            found = false;
                            break;
                        case 3:
                            ParaIndex = (int)LI_G3.P303;
                            found = false;
                            break;
                        case 4:
                            ParaIndex = (int)LI_G3.P304;
                            found = false;
                            break;
                        case 5:
                            ParaIndex = (int)LI_G3.P305;
                            found = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G3.P306;
                            found = false;
                            break;
                        case 7:
                            ParaIndex = (int)LI_G3.P307;
                            found = false;
                            break;
                        case 8:
                            ParaIndex = (int)LI_G3.P308;
                            found = false;
                            break;
                        case 9:
                            ParaIndex = (int)LI_G3.P309;
                            found = false;
                            break;
                        case 10:
                            ParaIndex = (int)LI_G3.P310;
                            found = false;
                            break;
                        default:
                            break;
                    }
                    break;
                case 4:
                    switch (RowNO)
                    {
                        // Group 4 rows match their parameter numbers one to one.
                        case 3:
                            ParaIndex = (int)RI_G4.P403;
                            found = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G4.P404;
                            found = true;
                            break;
                        case 5:
                            ParaIndex = (int)RI_G4.P405;
                            found = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G4.P407;
                            found = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G4.P408;
                            found = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G4.P409;
                            found = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G4.P410;
                            found = true;
                            break;
                        case 1:
                            ParaIndex = (int)LI_G4.P401;
                            found = false;
                            break;
                        case 2:
                            ParaIndex = (int)LI_G4.P402;
                            found = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G4.P406;
                            found = false;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return found;
        }
        /// <summary>
        /// Builds the edit form title, e.g. group 1, parameter 9 gives "P1-09" followed by a space
        /// and the short description; in group 2, ParaNO 12 and 121 show as "P2-12H" and "P2-12L",
        /// and 14 and 141 as "P2-14H" and "P2-14L".
        /// </summary>
        public override string Display_RangePara_EditForm_ShortDescription(int groupNO, int paraNO, int groupIndex, int descriptionIndex)
        {
            string editFormGroupPara = "P" + groupNO.ToString() + "-";
            string editFormShortDescription = " " + this.ReadShortDescription(groupIndex, descriptionIndex);
            switch (groupNO)
            {
                case 2:
                    switch (paraNO)
                    {
                        case 121: editFormGroupPara += string.Format("{0:D2}", 12) + "L"; break;
                        case 12: editFormGroupPara += string.Format("{0:D2}", 12) + "H"; break;
                        case 141: editFormGroupPara += string.Format("{0:D2}", 14) + "L"; break;
                        case 14: editFormGroupPara += string.Format("{0:D2}", 14) + "H"; break;
                        default: editFormGroupPara += string.Format("{0:D2}", paraNO); break;
                    }
                    break;
                default:
                    editFormGroupPara += string.Format("{0:D2}", paraNO);
                    break;
            }
            return editFormGroupPara + editFormShortDescription;
        }

        #region Normalize Edit String
        /// <summary>
        /// Rewrites a range parameter's current text, and for speed parameters in Hz also its max
        /// and min, with the number of decimals that parameter uses, then writes all three back.
        /// Parsing and formatting both use MainForm.us.NumberFormat, so the decimal separator is
        /// the same in both directions.
        /// </summary>
        private void Convert_Edit_String(int GroupIndex, int ParaIndex)
        {
            string inputValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
            string inputValue_Max = ReadRangePara_Max_DV(GroupIndex, ParaIndex);
            string inputValue_Min = ReadRangePara_Min_DV(GroupIndex, ParaIndex);
            string inputValue_Unit = ReadRangePara_Unit(GroupIndex, ParaIndex);
            switch (GroupIndex)
            {
                case 0:
                    switch (ParaIndex)
                    {
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:
                        case (int)RI_G1.P111:
                            // Hz speeds keep one decimal below ±1000 and none from there on, e.g.
                            // 50 gives "50.0" and 1200 gives "1200"; rpm speeds are whole numbers,
                            // and only their current value is reformatted.
                            if (HZ == inputValue_Unit)
                            {
                                inputValue = ((float.Parse(inputValue, MainForm.us.NumberFormat) >= 1000) || (float.Parse(inputValue, MainForm.us.NumberFormat) <= -1000)) ?
                                    string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat)) :
                                    string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                                inputValue_Max = ((float.Parse(inputValue_Max, MainForm.us.NumberFormat) >= 1000) || (float.Parse(inputValue_Max, MainForm.us.NumberFormat) <= -1000)) ?
                                    string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue_Max, MainForm.us.NumberFormat)) :
                                    string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue_Max, MainForm.us.NumberFormat));
                                inputValue_Min = ((float.Parse(inputValue_Min, MainForm.us.NumberFormat) >= 1000) || (float.Parse(inputValue_Min, MainForm.us.NumberFormat) <= -1000)) ?
                                    string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue_Min, MainForm.us.NumberFormat)) :
                                    string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue_Min, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            }
                            break;
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:
                            // Rounded to one decimal first, so the test against 10 sees the
                            // rounded value: 9.96 becomes "10.0" and then "10", while 9.94 stays
                            // "9.9".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            if (float.Parse(inputValue, MainForm.us.NumberFormat) < 10)
                            {
                                inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            }
                            break;
                        case (int)RI_G1.P108:
                            // One decimal, e.g. 4 gives "4.0".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        default:
                            // Every other group 1 range parameter becomes whole-number text, so
                            // later Convert.ToInt32 calls on P1-09, P1-10 and P1-14 receive
                            // integers.
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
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
                            if (HZ == inputValue_Unit)
                            {
                                // Same Hz/rpm rule as for P1-01, P1-02 and P1-11.
                                inputValue = ((float.Parse(inputValue, MainForm.us.NumberFormat) >= 1000) || (float.Parse(inputValue, MainForm.us.NumberFormat) <= -1000)) ?
                                    string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat)) :
                                    string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                                inputValue_Max = ((float.Parse(inputValue_Max, MainForm.us.NumberFormat) >= 1000) || (float.Parse(inputValue_Max, MainForm.us.NumberFormat) <= -1000)) ?
                                    string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue_Max, MainForm.us.NumberFormat)) :
                                    string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue_Max, MainForm.us.NumberFormat));
                                inputValue_Min = ((float.Parse(inputValue_Min, MainForm.us.NumberFormat) >= 1000) || (float.Parse(inputValue_Min, MainForm.us.NumberFormat) <= -1000)) ?
                                    string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue_Min, MainForm.us.NumberFormat)) :
                                    string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue_Min, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            }
                            break;
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P225:
                            // Same rounding rule as P1-03 and P1-04, e.g. 0.24 gives "0.2" and
                            // 15.0 gives "15".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            if (float.Parse(inputValue, MainForm.us.NumberFormat) < 10)
                            {
                                inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            }
                            else
                            {
                                inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            }
                            break;
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231:
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                            // Percentages keep one decimal, e.g. 100 gives "100.0".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G2.P221:
                            // Three decimals, e.g. 1.5 gives "1.500".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        default:
                            // Whole numbers, which P2-27 and P2-37 need for their Convert.ToInt32
                            // readers.
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                case 3:
                    switch (ParaIndex)
                    {
                        case (int)RI_G4.P404:
                            // Three decimals, e.g. 0.05 gives "0.050".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G4.P405:
                            // Two decimals, e.g. 0.8 gives "0.80".
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F2}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G4.P408:
                            // One decimal below 100 and none from 100 on: 99.5 gives "99.5", 150
                            // gives "150".
                            inputValue = (float.Parse(inputValue, MainForm.us.NumberFormat) >= 100) ?
                                string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat)) :
                                string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G4.P409:
                            // P4-09's current value and max follow the 1000 threshold; its min is
                            // written back unchanged.
                            inputValue = (float.Parse(inputValue, MainForm.us.NumberFormat) >= 1000) ?
                                string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat)) :
                                string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            inputValue_Max = (float.Parse(inputValue_Max, MainForm.us.NumberFormat) >= 1000) ?
                                string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue_Max, MainForm.us.NumberFormat)) :
                                string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue_Max, MainForm.us.NumberFormat));
                            break;
                        default:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
            }

            //write back
            WriteRangePara_Current_DV(GroupIndex, ParaIndex, inputValue);
            // Max and min are written back even when this method left them untouched, so they keep
            // their old text.
            WriteRangePara_Max_DV(GroupIndex, ParaIndex, inputValue_Max);
            WriteRangePara_Min_DV(GroupIndex, ParaIndex, inputValue_Min);
        }
        #endregion

        #region Modify Parameter Set
        /// <summary>
        /// Applies the side effects of an edit. For a range parameter the text is normalised first,
        /// then the parameters whose limits depend on it are updated and clamped, often by calling
        /// this method again for them; for a list parameter the selected option text decides what
        /// follows. The chains do not loop back: P1-09, for example, leads to P1-10, P1-01, P1-02
        /// and P4-09, none of which lead back to it.
        /// </summary>
        public override void ModifyParaSet(int GroupIndex, int ParaIndex, bool RangeParaType)
        {
            string currentValue = "";
            /*Check the validity*/
            //handle the range parameter like P1.02 only has [50-P1.01] which need to be changed according to P1.9 change
            if (RangeParaType)
            {
                // Normalising first means currentValue below already has its final decimals, e.g.
                // "40" for P1-01 becomes "40.0" before it is copied into other limits.
                Convert_Edit_String(GroupIndex, ParaIndex);
                currentValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
                switch (GroupIndex)
                {
                    case 0:
                        switch (ParaIndex)
                        {
                            case (int)RI_G1.P101:
                                // P1-01 becomes the upper limit of P1-02 and P1-11, and a P1-11
                                // value above it is lowered to it.
                                WriteRangePara_Max_DV(0, (int)RI_G1.P102, currentValue);
                                WriteRangePara_Max_DV(0, (int)RI_G1.P111, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P111, currentValue);
                                }
                                // Slots 1 to 9 of group index 1 are P2-02 to P2-10; each gets
                                // P1-01 as its max, and a current value above it is lowered.
                                for (int i = 1; i <= 9; i++)
                                {
                                    WriteRangePara_Max_DV(1, i, currentValue);
                                    if (float.Parse(ReadRangePara_Current_DV(1, i), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
                                    {
                                        WriteRangePara_Current_DV(1, i, currentValue);
                                    }
                                }
                                //also need to process the relative parameters of 2G
                                WriteRangePara_Min_DV(0, (int)RI_G1.P111, "-" + ReadRangePara_Max_DV(0, (int)RI_G1.P111));
                                // P1-11's minimum has just become "-" plus its new max; a current
                                // value below it is raised to it.
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P111, ReadRangePara_Min_DV(0, (int)RI_G1.P111));
                                }

                                // Only slots 1 to 7 (P2-02 to P2-08) mirror their max as a
                                // negative minimum; P2-09 and P2-10 keep their own minimum.
                                // Example P1-01 = 40.0: P2-02 ranges from -40.0 to 40.0, and a
                                // current value of -45.0 becomes -40.0.
                                for (int i = 1; i <= 7; i++)
                                {
                                    WriteRangePara_Min_DV(1, i, "-" + ReadRangePara_Max_DV(1, i));
                                    if (float.Parse(ReadRangePara_Current_DV(1, i), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(1, i), MainForm.us.NumberFormat))
                                    {
                                        WriteRangePara_Current_DV(1, i, ReadRangePara_Min_DV(1, i));
                                    }
                                }
                                break;
                            case (int)RI_G1.P102:
                                // P1-02 becomes the lower limit of P1-01 and of P2-09; P2-09 is
                                // raised to it only when nonzero, so a P2-09 of 0 stays 0.
                                WriteRangePara_Min_DV(0, (int)RI_G1.P101, currentValue);
                                WriteRangePara_Min_DV(1, (int)RI_G2.P209, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P209), MainForm.us.NumberFormat) < float.Parse(currentValue, MainForm.us.NumberFormat)
                                    && float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P209), MainForm.us.NumberFormat) != 0)
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P209, currentValue);
                                break;
                            case (int)RI_G1.P107:
                                // P4-10's limit follows P1-07, and the recursive call zeroes P4-10
                                // when P4-09 is 0.
                                WriteRangePara_Max_DV(3, (int)RI_G4.P410, currentValue);
                                ModifyParaSet(3, (int)RI_G4.P410, true);
                                break;
                            case (int)RI_G1.P109:
                                // A new P1-09 resets P1-10 to 0 first; the recursive call turns
                                // any rpm speeds back into Hz, so everything after this works in
                                // Hz.
                                WriteRangePara_Current_DV(0, (int)RI_G1.P110, "0");
                                ModifyParaSet(0, (int)RI_G1.P110, true);

                                // P1-10's range becomes P109 × 6 up to P109 × 60, with the max
                                // capped at 60000: P109 = 50 gives 300 to 3000, P109 = 1000 gives
                                // 6000 to 60000. currentValue parses as an integer because P1-09
                                // was normalised with F0.
                                if (Convert.ToInt32(currentValue) * 60 < 60000)
                                {
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(currentValue) * 60));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P110, "60000");
                                }
                                WriteRangePara_Min_DV(0, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(currentValue) * 60 / 10));

                                // P1-01 takes P1-09's value and its max becomes 5 × P109 unless
                                // that reaches P1-09's own max: with P109 = 50 and a max of 1000
                                // the limit is 250, and with P109 = 300 it is 1000.
                                WriteRangePara_Current_DV(0, (int)RI_G1.P101, currentValue);
                                if (Convert.ToInt32(currentValue) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
                                {
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(currentValue) * 5));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
                                }

                                // Propagates the new P1-01, then resets P1-02 to 0 and propagates
                                // that too, so the minimum of P1-01 and of P2-09 drops to 0.
                                ModifyParaSet(0, (int)RI_G1.P101, true);
                                WriteRangePara_Current_DV(0, (int)RI_G1.P102, "0");
                                ModifyParaSet(0, (int)RI_G1.P102, true);
                                // P1-11 is set to P1-09 after P1-01 has raised P1-11's max, then
                                // normalised, e.g. "50" becomes "50.0".
                                WriteRangePara_Current_DV(0, (int)RI_G1.P111, currentValue);
                                Convert_Edit_String(0, (int)RI_G1.P111);

                                // P2-24's options are chosen again for the new P1-09, keeping its
                                // index.
                                Set_CorrectP224ParaList(Convert.ToInt32(currentValue), false);

                                // P4-09 is bounded by P1-09 and clamped; the recursive call
                                // rescales P4-10 against the new maximum.
                                WriteRangePara_Max_DV(3, (int)RI_G4.P409, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(3, (int)RI_G4.P409, currentValue);
                                }
                                this.Convert_Edit_String(3, (int)RI_G4.P409);
                                this.ModifyParaSet(3, (int)RI_G4.P409, true);
                                break;
                            case (int)RI_G1.P110:
                                //rpm default changed
                                if (Convert.ToInt32(currentValue) == 0)
                                {
                                    //convert numeric reference
                                    if (RPM == ReadRangePara_Unit(0, (int)RI_G1.P101))
                                    {
                                        // Rpm values are turned back into Hz with the PFactor in
                                        // force before the switch; Get_S_P_Factor is not called on
                                        // this path, so PFactor keeps its last value.
                                        Convert_rpm_Hz(0, (int)RI_G1.P101, this.PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P102, this.PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P111, this.PFactor);
                                        for (int i = 1; i <= 9; i++)
                                            Convert_rpm_Hz(1, i, this.PFactor);

                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P101, HZ);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P102, HZ);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P111, HZ);
                                        for (int i = 1; i <= 9; i++)
                                            WriteRangePara_ParameterUnit(1, i, HZ);

                                        Convert_Edit_String(0, (int)RI_G1.P101);
                                        Convert_Edit_String(0, (int)RI_G1.P102);
                                        Convert_Edit_String(0, (int)RI_G1.P111);
                                        for (int i = 1; i <= 9; i++)
                                            Convert_Edit_String(1, i);
                                    }
                                }
                                else
                                {
                                    //convert numeric reference
                                    int Sfactor = 0;
                                    // The old PFactor is saved because Get_S_P_Factor overwrites
                                    // it from the new P1-10; only that side effect is needed here,
                                    // not Sfactor.
                                    int tempPFactor = PFactor;
                                    this.Get_S_P_Factor(ref Sfactor);

                                    if (HZ == ReadRangePara_Unit(0, (int)RI_G1.P101))
                                    {
                                        // From Hz, a single conversion to rpm with the new
                                        // PFactor, followed by the unit change.
                                        Convert_Hz_rpm(0, (int)RI_G1.P101, this.PFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P102, this.PFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P111, this.PFactor);
                                        for (int i = 1; i <= 9; i++)
                                            Convert_Hz_rpm(1, i, this.PFactor);

                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P101, RPM);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P102, RPM);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P111, RPM);
                                        for (int i = 1; i <= 9; i++)
                                            WriteRangePara_ParameterUnit(1, i, RPM);
                                    }
                                    else
                                    {
                                        // Already in rpm: each value goes back to Hz with the old
                                        // PFactor and forward to rpm with the new one, so the rpm
                                        // figures follow the new factor. Units stay rpm and are
                                        // not rewritten on this path.
                                        Convert_rpm_Hz(0, (int)RI_G1.P101, tempPFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P101, this.PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P102, tempPFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P102, this.PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P111, tempPFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P111, this.PFactor);
                                        for (int i = 1; i <= 9; i++)
                                        {
                                            Convert_rpm_Hz(1, i, tempPFactor);
                                            Convert_Hz_rpm(1, i, this.PFactor);
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        switch (ParaIndex)
                        {
                            case (int)RI_G2.P212H:
                                // P2-12L may not exceed P2-12H: its max follows the new value, and
                                // a current value above it is lowered to it.
                                WriteRangePara_Max_DV(1, (int)RI_G2.P212L, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P212L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, (int)RI_G2.P212L), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P212L, ReadRangePara_Max_DV(1, (int)RI_G2.P212L));
                                }
                                break;
                            case (int)RI_G2.P214H:
                                // Same bound for P2-14L under P2-14H.
                                WriteRangePara_Max_DV(1, (int)RI_G2.P214L, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P214L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, (int)RI_G2.P214L), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P214L, ReadRangePara_Max_DV(1, (int)RI_G2.P214L));
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 3:
                        switch (ParaIndex)
                        {
                            case (int)RI_G4.P409:
                                // P4-10 takes P4-09's share of its max, scaled to P4-10's max and
                                // truncated: P4-09 = 25.0 with max 50.0 and a P4-10 max of 230
                                // gives 115.
                                WriteRangePara_Current_DV(3, (int)RI_G4.P410, Convert.ToString((int)(double.Parse(currentValue, MainForm.us.NumberFormat) / double.Parse(ReadRangePara_Max_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat) * Convert.ToInt32(ReadRangePara_Max_DV(3, (int)RI_G4.P410)))));
                                break;
                            case (int)RI_G4.P410:
                                // P4-10 is forced to 0 whenever P4-09 is 0, whatever value was
                                // entered.
                                if (float.Parse("0", MainForm.us.NumberFormat) == float.Parse(ReadRangePara_Current_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat))
                                    WriteRangePara_Current_DV(3, (int)RI_G4.P410, Convert.ToString(0));
                                break;
                            default:
                                break;

                        }
                        break;
                    default:
                        break;
                }
                return;
            }

            //handle the list parameter
            currentValue = ReadListPara_CurrentSelection(GroupIndex, ParaIndex);
            // List parameters: currentValue holds the selected option text, and only group index 1
            // has follow-ups.
            switch (GroupIndex)
            {
                case 1:
                    switch (ParaIndex)
                    {
                        case (int)LI_G2.P211:
                            // Options 4 and 6 cap P2-12H at 100, option 5 at 200, and other
                            // options keep the old cap; P2-12H then restarts at 100, and its
                            // follow-up re-limits P2-12L.
                            int currentIndex = ReadListPara_CurrentIndex(1, (int)LI_G2.P211);
                            switch (currentIndex)
                            {
                                case 4:
                                case 6:
                                    WriteRangePara_Max_DV(1, (int)RI_G2.P212H, "100");
                                    break;
                                case 5:
                                    WriteRangePara_Max_DV(1, (int)RI_G2.P212H, "200");
                                    break;
                            }
                            WriteRangePara_Current_DV(1, (int)RI_G2.P212H, "100");
                            ModifyParaSet(1, (int)RI_G2.P212H, true);
                            break;
                        case (int)LI_G2.P213:
                            // Same rule for P2-13 with P2-14H and P2-14L.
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
                        case (int)LI_G2.P224:
                            // The selected kHz text sets P1-09's max: "4 kHz" 250, "8 kHz" 500,
                            // "16 kHz" 1000, "24 kHz" 1500, "32 kHz" 2000; any other text leaves
                            // the max unchanged.
                            if ("4 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, (int)RI_G1.P109, "250");
                            if ("8 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, (int)RI_G1.P109, "500");
                            if ("16 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1000");
                            if ("24 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1500");
                            if ("32 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, (int)RI_G1.P109, "2000");
                            // "Auto" scans backwards from the second-to-last entry and stops at
                            // the first entry that is not "Empty", taking its limit if it is 32,
                            // 24 or 16 kHz; a 4 or 8 kHz entry there leaves P1-09's max as it was.
                            if ("Auto" == currentValue)
                            {
                                string[] frequencyList = ReadListPara_ParameterList(1, (int)LI_G2.P224);
                                for (int i = frequencyList.Length - 2; i >= 0; i--)
                                {
                                    if (frequencyList[i] != "Empty")
                                    {
                                        switch (frequencyList[i])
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
                            // P1-01's max is recomputed as the smaller of 5 × P109 and P1-09's
                            // max. In rpm mode the value is converted to Hz for the update and
                            // back afterwards, because the limit is computed in Hz.
                            if (HZ != ReadRangePara_Unit(0, (int)RI_G1.P101))
                            {
                                Convert_rpm_Hz(0, (int)RI_G1.P101, this.PFactor);
                                if (Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5));
                                else
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
                                Convert_Hz_rpm(0, (int)RI_G1.P101, this.PFactor);
                            }
                            else if (Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
                            {
                                WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5));
                            }
                            else
                            {
                                WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
                            }
                            // P1-01 is lowered to its new max when above it and propagated to its
                            // dependents, then its text is normalised.
                            if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P101), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(0, (int)RI_G1.P101), MainForm.us.NumberFormat))
                            {
                                WriteRangePara_Current_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P101));
                                ModifyParaSet(0, (int)RI_G1.P101, true);
                            }
                            Convert_Edit_String(0, (int)RI_G1.P101);
                            break;
                        case (int)LI_G2.P240:
                            // A new rating refreshes size and voltage first, because
                            // Set_CorrectP224ParaList and the P1-09 follow-up read them.
                            ParaSetSize = Get_SizeNO();
                            ParaSetVoltage = Get_Voltage();
                            // P1-09 returns to its default and propagates (P1-10, P1-01, P1-02,
                            // P1-11, P4-09); P2-24 is then rebuilt with its index reset to its
                            // default and processed as a list edit, which re-limits P1-09 and
                            // P1-01.
                            this.WriteRangePara_Current_DV(0, (int)RI_G1.P109, ReadRangePara_Default_DV(0, (int)RI_G1.P109));
                            this.ModifyParaSet(0, (int)RI_G1.P109, true);

                            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), true);
                            this.ModifyParaSet(1, (int)LI_G2.P224, false);

                            // The nominal voltage comes from the rating text by substring: "230"
                            // gives 230 V with max 250, "575" gives 575 V with max 600, and
                            // anything else 400 V for kW or 460 V otherwise with max 500; P1-07's
                            // follow-up then caps P4-10.
                            string currentPowerRating = Get_PowerRatingText();
                            if (-1 != currentPowerRating.IndexOf("230"))
                            {
                                WriteRangePara_Current_DV(0, (int)RI_G1.P107, "230");
                                WriteRangePara_Default_DV(0, (int)RI_G1.P107, "230");
                                WriteRangePara_Max_DV(0, (int)RI_G1.P107, "250");
                            }
                            else if (-1 != currentPowerRating.IndexOf("575"))
                            {
                                WriteRangePara_Current_DV(0, (int)RI_G1.P107, "575");
                                WriteRangePara_Default_DV(0, (int)RI_G1.P107, "575");
                                WriteRangePara_Max_DV(0, (int)RI_G1.P107, "600");
                            }
                            else
                            {
                                string NV_400_V_460_V = (PowerUnit == "kW") ? "400" : "460";
                                WriteRangePara_Current_DV(0, (int)RI_G1.P107, NV_400_V_460_V);
                                WriteRangePara_Default_DV(0, (int)RI_G1.P107, NV_400_V_460_V);
                                WriteRangePara_Max_DV(0, (int)RI_G1.P107, "500");
                            }
                            this.ModifyParaSet(0, (int)RI_G1.P107, true);
                            // P1-08's limits and default come from the RatingData row of the
                            // selected index, e.g. index 5 gives max, current and default 2.2 and
                            // min 0.4, and P4-05 takes Rated_PF[5], "0.75".
                            WriteRangePara_Max_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);
                            WriteRangePara_Min_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][1]);
                            WriteRangePara_Current_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);
                            WriteRangePara_Default_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);

                            WriteRangePara_Default_DV(3, (int)RI_G4.P405, this.Rated_PF[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)]);
                            WriteRangePara_Current_DV(3, (int)RI_G4.P405, this.Rated_PF[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)]);
                            break;
                    }
                    break;
                // Group indices 2 and 3 have no list follow-ups.
                case 2:
                    break;
                case 3:
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Get S/P Factor
        /// <summary>
        /// return the S factor.
        /// </summary>
        /// <param name="Sfactor">save s-factor</param>
        public override void Get_S_P_Factor(ref int Sfactor)
        {
            // Derives Sfactor from P1-09 and, in rpm mode, PFactor from P1-09 and P1-10; both are
            // parsed from current display text, which must be whole numbers. Sfactor is 60 up to
            // 100, 30 up to 200 and 15 above, e.g. P109 = 150 gives 30.
            string RatedFrequency = ReadRangePara_Current_DV(0, (int)RI_G1.P109);
            string RatedSpeed = ReadRangePara_Current_DV(0, (int)RI_G1.P110);

            if (Convert.ToInt32(RatedFrequency) <= 100)
                Sfactor = 60;
            else if (Convert.ToInt32(RatedFrequency) <= 200)
                Sfactor = 60 / 2;
            else
                Sfactor = 60 / 4;

            // PFactor is recomputed only when P1-10 is not the text "0", so in Hz mode the
            // previous PFactor stays in force.
            if ("0" != RatedSpeed)
            {
                PFactor = 1;
                // PFactor ends as the largest p from 1 to 10 with P110 ≤ P109 × 60 / p (integer
                // division). P109 = 50, P110 = 1450 tests p = 2 (1450 ≤ 1500, go on) and p = 3
                // (1450 ≤ 1000 fails), so PFactor = 2; P110 = 3000 fails at p = 2 and gives 1.
                // Reaching 11 stops the loop, so the result is at most 10.
                while ((Convert.ToInt32(RatedSpeed) <= ((Convert.ToInt32(RatedFrequency) * 60) / ++PFactor)))
                {
                    if (PFactor == 11)
                        break;
                }
                PFactor--;
            }
        }
        #endregion

        #region ParaSet File read/write
        /// <summary>
        /// True when the value lies within min to max. Out of range, 0 is still accepted for P1-07,
        /// P1-10, P2-09 and P4-05, and anything else returns false; e.g. P1-10 = "0" under a min of
        /// 375 passes, while "100" does not.
        /// </summary>
        public override bool Check_InputValueRange(string currentValue, string maxValue, string minValue, int groupNO, int paraNO)
        {
            if (double.Parse(currentValue, MainForm.us.NumberFormat) > double.Parse(maxValue, MainForm.us.NumberFormat)
                   || double.Parse(currentValue, MainForm.us.NumberFormat) < double.Parse(minValue, MainForm.us.NumberFormat))
            {
                if (((1 == groupNO) && ((10 == paraNO) || (7 == paraNO))))
                {
                    if (0 == float.Parse(currentValue, MainForm.us.NumberFormat))
                        return true;
                }

                if (2 == groupNO && 9 == paraNO && 0 == float.Parse(currentValue, MainForm.us.NumberFormat))
                {
                    return true;
                }

                if (4 == groupNO && 5 == paraNO && 0 == float.Parse(currentValue, MainForm.us.NumberFormat))
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region Decode Reply
        /// <summary>
        /// Decodes command index 6 replies here and hands every other command, and any error reply,
        /// to the base class. The reply is read as consecutive hex digit fields from
        /// Reply_ValueStartIndex with widths 4, 4, 4, 2, 2, 2; these six fixed widths need
        /// Reply_ValueNumber to be at least 6. The GroupNO/ParaNO switch marks which fields are
        /// signed.
        /// </summary>
        public override int[] DecodeReply(SerialCommunication.CmdStructure[] CmdsStructures, string Reply, int Cmd_Index, int GroupNO, int ParaNO, bool ErrorInfo)
        {
            if (false == ErrorInfo && Cmd_Index == 6)
            {
                int valueNumber = CmdsStructures[Cmd_Index].Reply_ValueNumber;
                int[] replyValues = new int[valueNumber];
                bool[] isSignedData = new bool[valueNumber];
                int[] dataLength = new int[valueNumber];
                int replyIndex = CmdsStructures[Cmd_Index].Reply_ValueStartIndex;
                int index;
                for (index = 0; index < valueNumber; index++)
                    isSignedData[index] = false;
                // Widths are counted in hex digits; the signed flags below only touch fields 0 to
                // 2, the 4-digit ones.
                dataLength[0] = 4;
                dataLength[1] = 4;
                dataLength[2] = 4;
                dataLength[3] = 2;
                dataLength[4] = 2;
                dataLength[5] = 2;
                // GroupNO is taken as passed, with cases 0, 1, 2 and 7; any other value leaves
                // every field unsigned.
                switch (GroupNO)
                {
                    case 0:
                        switch (ParaNO)
                        {
                            case 2:
                                break;
                            case 1:
                            case 3:
                            case 4:
                            case 14:
                            case 15:
                                isSignedData[0] = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        switch (ParaNO)
                        {
                            case 11:
                                isSignedData[0] = true;
                                isSignedData[1] = true;
                                isSignedData[2] = true;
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
                                isSignedData[0] = true;
                                isSignedData[1] = true;
                                isSignedData[2] = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    case 7:
                        switch (ParaNO)
                        {
                            case 3: isSignedData[1] = true; break;
                            case 4: isSignedData[0] = true; isSignedData[1] = true; break;
                            case 5: isSignedData[1] = true; break;
                            case 6: isSignedData[1] = true; break;
                            case 7: isSignedData[0] = true; isSignedData[1] = true; break;
                            case 10: isSignedData[0] = true; break;
                            case 12: isSignedData[0] = true; break;
                            default: break;
                        }
                        break;
                    default:
                        break;

                }

                for (index = 0; index < valueNumber; index++)
                {
                    if (isSignedData[index])
                    {
                        Int16 valueI16 = 0;
                        int x = 0;
                        // Digits are read most significant first; a character at or above 'A'
                        // counts as 10 plus its distance from 'A', so digits are expected as
                        // uppercase hex. In the default unchecked context the Int16 sum wraps,
                        // e.g. "FFFE" gives -2.
                        for (x = 0; x < dataLength[index]; x++)
                        {
                            valueI16 += (Int16)(((Reply[replyIndex] >= 'A') ? Reply[replyIndex] - 'A' + 10 : Reply[replyIndex] - '0') << (4 * (dataLength[index] - x - 1)));
                            replyIndex++;
                        }
                        replyValues[index] = valueI16;
                    }
                    else
                    {
                        UInt16 valueU16 = 0;
                        int x = 0;
                        // Unsigned fields accumulate in UInt16, so "FFFE" gives 65534 and a
                        // 2-digit "FF" gives 255.
                        for (x = 0; x < dataLength[index]; x++)
                        {
                            valueU16 += (UInt16)(((Reply[replyIndex] >= 'A') ? Reply[replyIndex] - 'A' + 10 : Reply[replyIndex] - '0') << (4 * (dataLength[index] - x - 1)));
                            replyIndex++;
                        }
                        replyValues[index] = valueU16;
                    }
                }
                // One value per field, in field order.
                return replyValues;
            }
            else
            {
                return base.DecodeReply(CmdsStructures, Reply, Cmd_Index, GroupNO, ParaNO, ErrorInfo);
            }
        }
        #endregion


        /// <summary>
        /// Returns the two-character group/parameter code for a command, or null for the trip log
        /// digits and the low halves, which have no code of their own. Each character is '0' plus
        /// the number, so 2 and 9 give "29", and a ParaNO above 9 runs past '9', e.g. 12 gives
        /// '&lt;'.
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
                    }
                    break;
                case 2:
                    switch (ParaNO)
                    {
                        case 121:
                        case 141:
                            return null;
                    }
                    break;
                default:
                    break;
            }
            // cmdY starts as null; string concatenation treats null as empty, so the result holds
            // just the two characters.
            cmdY += System.Convert.ToChar('0' + GroupNO);
            return cmdY += System.Convert.ToChar('0' + ParaNO);
        }

        /// <summary>
        /// Empty body; present so the class satisfies IDisposable.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

    }
    #endregion
}
