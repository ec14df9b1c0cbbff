/*
 * Holds one drive family's parameter set in four groups. Range parameters carry display strings
 * plus internal integers, and list parameters carry an index into a text list. Four parallel
 * tables tie each power rating to motor current limits and a power factor. The constructors size
 * the arrays, load defaults and descriptions, and optionally read a saved file.
 * Convert_RangePara_DV_IV turns display strings into internal integers, and
 * WriteParaSet_ConvertInternalValue turns internal integers back into display strings.
 * ModifyParaSet cascades each edit to dependent parameters, often by calling itself; speed values
 * switch between Hz and rpm on P110, with scale factors from Get_S_P_Factor.
 */
using System;
using System.Windows.Forms;

namespace SolriTo {
    /// <summary>
    /// The RangeParameters and ListParameters arrays, PowerUnit, PFactor, ParaSetSize and the
    /// Read/Write helpers are used here without being declared, so they come from ParaDoc_Drive.
    /// This class supplies the array sizes, the defaults and limits, the enums that name each array
    /// slot, and the overrides that give this drive its conversion and dependency rules.
    /// </summary>
    public class ParaDoc_3GVW : ParaDoc_Drive, IDisposable {
        /// <summary>
        /// Holds the P240 texts used when PowerUnit is "kW": 38 entries ordered by frame size, then
        /// by voltage, then by power. An index into this list is also the row index into RatingData
        /// and Rated_PF, so those four arrays must keep the same length and order.
        /// WriteParaSet_ConvertInternalValue finds an entry by rebuilding this exact text from the
        /// reported rating, so spelling, spacing and number formatting here must match that rebuilt
        /// string character for character.
        /// </summary>
        string[] PowerRatingList_kW = {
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
            "Size6 160.0kW 400V 3 phase output"
        };
        /// <summary>
        /// Holds the same 38 rating slots as PowerRatingList_kW, in the same order, with power in
        /// HP and 460V where the kW list has 400V. P240 uses this list whenever PowerUnit is not
        /// "kW". RatingData and Rated_PF are indexed only by P240's current index, so a given index
        /// has to describe the same unit in both lists or the P108 and P405 values chosen for it
        /// will not fit.
        /// </summary>
        string[] PowerRatingList_HP = {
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
            "Size6 210.0HP 460V 3 phase output"
        };

        /// <summary>
        /// Holds one pair of strings per rating for P108. Element 0 becomes P108's maximum, current
        /// and default value, and element 1 becomes its minimum, when P240 changes in
        /// ModifyParaSet. Element 0 also becomes P108's default when the rating is matched in
        /// WriteParaSet_ConvertInternalValue. Row 1 gives 4.3 and 0.8, the same values
        /// Initialize_RangeParas_G1 hard-codes for P108, because P240's default index is 1.
        /// </summary>
        string[][] RatingData = {
            new string[] { "2.3", "0.4" },
            new string[] { "4.3", "0.8" },
            new string[] { "7.0", "1.4" },
            new string[] { "7.0", "1.4" },
            new string[] { "10.5", "2.1" },
            new string[] { "2.2", "0.4" },
            new string[] { "4.1", "0.8" },
            new string[] { "5.8", "1.1" },
            new string[] { "9.5", "1.9" },
            new string[] { "14.0", "2.8" },
            new string[] { "18.0", "3.6" },
            new string[] { "25.0", "5.0" },
            new string[] { "14.0", "2.8" },
            new string[] { "18.0", "3.6" },
            new string[] { "25.0", "5.0" },
            new string[] { "30.0", "6.0" },
            new string[] { "39.0", "7.8" },
            new string[] { "46.0", "9.2" },
            new string[] { "61.0", "12.2" },
            new string[] { "72.0", "14.4" },
            new string[] { "39.0", "7.8" },
            new string[] { "46.0", "9.2" },
            new string[] { "61.0", "12.2" },
            new string[] { "72.0", "14.4" },
            new string[] { "90.0", "18.0" },
            new string[] { "110.0", "22.0" },
            new string[] { "150.0", "30.0" },
            new string[] { "180.0", "36.0" },
            new string[] { "90.0", "18.0" },
            new string[] { "110.0", "22.0" },
            new string[] { "150.0", "30.0" },
            new string[] { "180.0", "36.0" },
            new string[] { "202.0", "40.4" },
            new string[] { "240.0", "48.0" },
            new string[] { "300.0", "60.0" },
            new string[] { "202.0", "40.4" },
            new string[] { "240.0", "48.0" },
            new string[] { "300.0", "60.0" }
        };

        /// <summary>
        /// Holds one default for P405 per rating, selected by P240's current index and written as
        /// both default and current value when P240 changes. Entry 1 is 0.75, which is also the
        /// value P405 starts with before any rating is chosen. Each entry must stay inside P405's
        /// range of 0.50 to 0.99, because Check_InputValueRange rejects anything outside it except
        /// an exact zero.
        /// </summary>
        string[] Rated_PF = {
            "0.73",
            "0.75",
            "0.78",
            "0.78",
            "0.80",
            "0.75",
            "0.78",
            "0.80",
            "0.82",
            "0.85",
            "0.85",
            "0.85",
            "0.85",
            "0.86",
            "0.86",
            "0.86",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.88",
            "0.89",
            "0.89",
            "0.90",
            "0.90",
            "0.89",
            "0.89",
            "0.90",
            "0.90",
            "0.92",
            "0.93"
        };


        /// <summary>
        /// Only sizes the group arrays and loads the default description text. It sets no defaults,
        /// limits or lists, unlike the other two constructors, which go on to Initialize_ParaSet.
        /// </summary>
        public ParaDoc_3GVW() {
            Initialize_NecessaryVariables();
        }

        /// <summary>
        /// Builds a fresh parameter set. The call order matters: the arrays must be sized before
        /// Initialize_ParaSet fills them, and descriptions are loaded only after the parameter
        /// objects exist, as the existing comment requires. Initialize_ParaSet reads PowerUnit to
        /// choose 50- or 60-based speed defaults and the kW or HP rating list. PowerUnit is not
        /// assigned in this class before that point, so it has to hold the intended unit by the
        /// time the body runs.
        /// </summary>
        public ParaDoc_3GVW(string language, string powerUnit)
            : base(language, powerUnit) {
            Initialize_NecessaryVariables();
            Initialize_ParaSet();
            // Must be below Initialization_ParaSet()
            this.Load_LanguageDescription();
            Initialize_Group0();
        }

        /*Override functions*/
        public override bool Judge_ChangeDrivePara(bool ParaType_Range, int GroupIndex, int ParaIndex) {
            // Refuses only one case: the list-type entry at group index 1, list position P240.
            // GroupIndex is zero-based here, so 1 means the second group. A range parameter at the
            // same position number is still allowed, because ParaType_Range must be false for the
            // refusal. Every other combination returns true.
            if (ParaType_Range == false && GroupIndex == 1 && ParaIndex == (int)LI_G2.P240) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Marks P2-27 as the address parameter, using one-based numbers rather than array indexes.
        /// Get_AddressParaValue returns the value of that same entry, P227.
        /// </summary>
        public override bool Judge_AddressParameter(int GroupNO, int ParaNO) {
            if (GroupNO == 2 && ParaNO == 27)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Computes InternalValue_CurrentValue for one range parameter from its display string,
        /// with a different scale for each kind of value. Sfactor is recomputed first from P109.
        /// PFactor keeps whatever Get_S_P_Factor leaves, based on P110, so both of those parameters
        /// need valid whole-number display values before this runs. In group index 2, parameters
        /// outside P301 to P308 would keep their previous internal value, because that default
        /// branch does nothing.
        /// </summary>
        public override void Convert_RangePara_DV_IV(int GroupIndex, int ParaIndex) {
            int Sfactor = 0;
            
            // Sets Sfactor to 60, 30 or 15 according to the band P109 falls in. As a side effect
            // it also refreshes PFactor whenever P110 is not "0".
            Get_S_P_Factor(ref Sfactor);
            
            switch (GroupIndex) {
                case 0:
                    switch (ParaIndex) {
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:
                        case (int)RI_G1.P111:
                            // Speed values are Hz when P110 is 0, so 50.0 Hz with Sfactor 60 gives
                            // 3000. Otherwise they are rpm and value*Sfactor*PFactor/60 is used,
                            // so 1500 rpm with Sfactor 60 and PFactor 2 also gives 3000. Both
                            // units therefore land on one internal scale. The (int) cast truncates
                            // toward zero, and parsing uses MainForm.us.NumberFormat rather than
                            // the current culture.
                            if (0 == Convert.ToInt32(RangeParameters[0][(int)RI_G1.P110].CurrentValue))
                                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor);
                            else
                                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor * PFactor / 60.0);
                            break;
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:
                        case (int)RI_G1.P108:
                            // Scales P103, P104 and P108 by ten because they carry one decimal
                            // place; for example 5.0 s becomes 50.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10.0);
                            break;
                        default:
                            // Covers the remaining group-0 values, which are whole numbers.
                            // Convert.ToInt32 throws FormatException on a string such as "50.0",
                            // so these values rely on Convert_Edit_String's F0 formatting having
                            // been applied to them.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
                case 1:
                    switch (ParaIndex) {
                        case (int)RI_G2.P212H:
                            // Sends P2-12 as one word built from two edited halves. The L value is
                            // split into its high and low hex digit and placed in the upper byte,
                            // and the H value fills the lower byte. With L = 100 and H = 100 this
                            // gives 6*4096 + 4*256 + 100 = 25700. The word is stored on P212H
                            // only, and P212L gets no internal value of its own.
                            RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue = (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16) * 4096
                                + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16) * 256
                                + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue));
                            break;
                        case (int)RI_G2.P214H:
                            // Packs P2-14 from P214L and P214H into the upper and lower byte, in
                            // the same way as P2-12 above.
                            RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue = (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16) * 4096
                                + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16) * 256
                                + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue));
                            break;
                        case (int)RI_G2.P212L:
                        case (int)RI_G2.P214L:
                            // The L halves are skipped here because their value exists only inside
                            // the packed word of the matching H entry.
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
                            // Scales the signed and unsigned speed parameters P202 to P210 in Hz
                            // or rpm. The choice depends on P110 in group 0, using the same
                            // formulas as P101, P102 and P111.
                            if (0 == Convert.ToInt32(RangeParameters[0][(int)RI_G1.P110].CurrentValue))
                                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor);
                            else
                                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor * PFactor / 60.0);
                            break;
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P225:
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231:
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                            // Scales these one-decimal values by ten; for example P229's 100.0
                            // becomes 1000.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10.0);
                            break;
                        case (int)RI_G2.P221:
                            // P221 has three decimal places, so it is scaled by 1000 and 0.250
                            // becomes 250.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000.0);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
                case 2:
                    switch (ParaIndex) {
                        case (int)RI_G3.P301:
                        case (int)RI_G3.P302:
                        case (int)RI_G3.P303:
                        case (int)RI_G3.P304:
                        case (int)RI_G3.P305:
                        case (int)RI_G3.P306:
                        case (int)RI_G3.P307:
                        case (int)RI_G3.P308:
                            // Every group-3 range parameter has one decimal place and is scaled by
                            // ten; for example P302's 5.0 becomes 50.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10.0);
                            break;
                        default:
                            break;
                    }
                    break;
                case 3:
                    switch (ParaIndex) {
                        case (int)RI_G4.P404:
                            // P404 has three decimal places, so 0.050 becomes 50.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000.0);
                            break;
                        case (int)RI_G4.P405:
                            // P405 has two decimal places, so 0.75 becomes 75.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 100.0);
                            break;
                        case (int)RI_G4.P408:
                        case (int)RI_G4.P409:
                            // Scales P408 and P409 by ten for their one decimal place; for example
                            // a P409 of 25.0 becomes 250.
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(Double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10.0);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns P110's raw display string. Elsewhere in this class "0" means speed parameters
        /// are shown in Hz, and any other value means rpm.
        /// </summary>
        public override string Read_P110_Current() {
            return RangeParameters[0][(int)RI_G1.P110].CurrentValue;
        }

        /// <summary>
        /// Turns a write to either half of P2-12 or P2-14 into a write to the H number, 12 or 14,
        /// carrying the freshly packed word, so editing the L half still sends the combined value.
        /// The cast to short keeps the low 16 bits. Packed values above 32767, which occur when L
        /// exceeds 127, therefore arrive as negative shorts with the same bit pattern. All other
        /// groups and numbers pass through unchanged.
        /// </summary>
        public override void ModifySpecial_WritePara(int GroupNO, ref int ParaNO, ref short InternalValue) {
            if (GroupNO == 2) {
                if (ParaNO == 12 || ParaNO == 121) {
                    ParaNO = 12;
                    InternalValue = (short)((Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) / 16) * 4096
                            + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212L].CurrentValue) % 16) * 256
                            + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P212H].CurrentValue)));
                } else if (ParaNO == 14 || ParaNO == 141) {
                    ParaNO = 14;
                    InternalValue = (short)((Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) / 16) * 4096
                            + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214L].CurrentValue) % 16) * 256
                            + (Convert.ToInt32(RangeParameters[1][(int)RI_G2.P214H].CurrentValue)));
                }
            }
        }

        /// <summary>
        /// Returns false for P1-07, P1-08, P1-09, P1-12 and P4-01, and true for every other
        /// parameter. GroupNO and ParaNO here are the one-based parameter numbers, not array
        /// indexes.
        /// </summary>
        public override bool Judge_ChangeDrivePara_Running(int GroupNO, int ParaNO) {
            switch (GroupNO) {
                case 1:
                    switch (ParaNO) {
                        case 7:
                        case 8:
                        case 9:
                        case 12:
                            return false;
                        default:
                            break;
                    }
                    break;
                case 4:
                    switch (ParaNO) {
                        case 1:
                            return false;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Produces display strings for one speed parameter from its internal integers, in Hz or
        /// rpm. Defaults for P101, P102, P111 and P202 to P210 are first reset to Hz text by
        /// PowerUnit. The rpm branch overwrites DefaultValue with an rpm number and converts from
        /// Hz, so without the reset a second pass would convert an rpm default again. The unit
        /// follows P110's display string, so P110 must already be converted.
        /// </summary>
        private void Convert_Range_IV_DV_SpeedValue(int GroupIndex, int ParaIndex, int Sfactor) {
            int tmp;//For Saving Temp Data
            int groupNO = RangeParameters[GroupIndex][ParaIndex].GroupNO;
            //Set DefaultValue of the speed parameters
            switch (groupNO) {
                case 1:
                    switch (RangeParameters[GroupIndex][ParaIndex].ParaNO) {
                        case 1:
                            // Resets the P101 and P111 defaults to 50.0 for a kW set and 60.0
                            // otherwise, and the P102 default to zero.
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
                            break;
                        case 2:
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                        case 11:
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:
                    switch (RangeParameters[GroupIndex][ParaIndex].ParaNO) {
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            // Resets the defaults of P202 to P210 to 0.0 whatever the unit.
                            RangeParameters[GroupIndex][ParaIndex].DefaultValue = "0.0";
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            //Convert value to Hz or rpm (according to P110 value)
            if ("0" == RangeParameters[0][(int)RI_G1.P110].CurrentValue) {
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = HZ;
                // Internal values use the Hz*Sfactor scale from Convert_RangePara_DV_IV.
                // Multiplying by ten before the integer division keeps one decimal in integer
                // form: 3000 with Sfactor 60 becomes 500, and 3001 also gives 500 because the
                // division truncates. Convert_Range_IV_DV_Normal then turns these integers into
                // the display strings.
                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = 10 * RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue / Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue = 10 * RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue / Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue = 10 * RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue / Sfactor;
                Convert_Range_IV_DV_Normal(GroupIndex, ParaIndex);
            } else {
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = RPM;
                // Inverts value*Sfactor*PFactor/60: 3000 / 2 * (60 / 60) gives 1500 rpm for
                // PFactor 2. Both divisions are integer. 60/Sfactor is exact for 60, 30 and 15,
                // but value/PFactor truncates first, so 3001 with PFactor 2 also gives 1500. A
                // PFactor of zero would throw DivideByZeroException.
                tmp = (RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue / PFactor) * (60 / Sfactor);
                // Caps each rpm figure at 60000, the same ceiling that editing P109 applies to
                // P110's maximum.
                if (tmp > 60000)
                    tmp = 60000;
                RangeParameters[GroupIndex][ParaIndex].CurrentValue = Convert.ToString(tmp);
                tmp = (RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue / PFactor) * (60 / Sfactor);
                if (tmp > 60000)
                    tmp = 60000;
                RangeParameters[GroupIndex][ParaIndex].MaxValue = Convert.ToString(tmp);
                tmp = (RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue / PFactor) * (60 / Sfactor);
                if (tmp > 60000)
                    tmp = 60000;
                RangeParameters[GroupIndex][ParaIndex].MinValue = Convert.ToString(tmp);
                // DefaultValue still holds Hz text here, having been reset above, so the rpm
                // default is Hz*60/PFactor: 50.0 with PFactor 2 gives 1500. The float parse uses
                // the fixed number format, so the default must use that format's decimal
                // separator.
                RangeParameters[GroupIndex][ParaIndex].DefaultValue = Convert.ToString((int)((float.Parse(RangeParameters[GroupIndex][ParaIndex].DefaultValue, MainForm.us.NumberFormat) * 60) / PFactor));
            }
        }
        /// <summary>
        /// Rebuilds display values for the whole set from the internal integers. The rating is
        /// decoded first from P240, and it sets PowerUnit, voltage and size. P109 and P110 are
        /// converted next, because Get_S_P_Factor reads their display values. Only then are all
        /// range and list parameters converted: speed values need Sfactor and PFactor, and P224's
        /// list needs P109's display value.
        /// </summary>
        public override void WriteParaSet_ConvertInternalValue() {
            PowerRating ratingInfo = new PowerRating();

            // Fills ratingInfo from P240's Decimal, Boundary, internal value and display symbol.
            // Its Size, PowerValue, PowerUnit and Voltage are used later to choose the rating list
            // and find the matching entry.
            SerialCommunication.Get_PowerRating(ListParameters[1][(int)LI_G2.P240].Decimal,
                                                ListParameters[1][(int)LI_G2.P240].Boundary,
                                                ListParameters[1][(int)LI_G2.P240].InternalValue_CurrentValue,
                                                ListParameters[1][(int)LI_G2.P240].DisplaySymbol,
                                                ref ratingInfo);

            PowerUnit = ratingInfo.PowerUnit;
            ParaSetVoltage = ratingInfo.Voltage;
            ParaSetSize = ratingInfo.Size;

            int Sfactor = 0;

            // Resets P109's default to match the rating's unit before conversion, so the list
            // view's changed marker compares P109 against 50 or 60 as appropriate.
            RangeParameters[0][(int)RI_G1.P109].DefaultValue = (PowerUnit == "kW") ? "50" : "60";
            // P109 and P110 are converted here and again in the loop below. This early pass is
            // what makes their display values ready for Get_S_P_Factor.
            Convert_Range_IV_DV_Normal(0, (int)RI_G1.P109);
            Convert_Range_IV_DV_Normal(0, (int)RI_G1.P110);
            //The original value of sf && pf
            Get_S_P_Factor(ref Sfactor);
            // i walks the zero-based array groups 0 to 3, while the switch below tests the
            // one-based GroupNO stored on each entry.
            for (int i = 0; i < NUMBER_GROUPS; i++) {
                for (int j = 0; j < RangeParameters[i].Length; j++) {
                    switch (RangeParameters[i][j].GroupNO) {
                        case 1:
                            switch (RangeParameters[i][j].ParaNO) {
                                case 1:
                                case 2:
                                case 11:
                                    // P101, P102 and P111 are speed values, so they go through the
                                    // Hz/rpm conversion instead of the plain one.
                                    Convert_Range_IV_DV_SpeedValue(i, j, Sfactor);
                                    break;
                                default:
                                    Convert_Range_IV_DV_Normal(i, j);
                                    break;
                            }
                            break;
                        case 2:
                            switch (RangeParameters[i][j].ParaNO) {
                                // The L halves are filled while their H partner is unpacked, so
                                // there is nothing to do for them here.
                                case 121:
                                case 141:
                                    break;
                                case 14:
                                    int write_current;
                                    int write_max;
                                    write_current = RangeParameters[1][(int)RI_G2.P214H].InternalValue_CurrentValue;
                                    // Reverses the packing from Convert_RangePara_DV_IV: the low
                                    // byte goes to P214H and the high byte to P214L. For 25700,
                                    // 25700 % 4096 = 1124 and 1124 % 256 = 100 give H = 100. Then
                                    // 25700 / 4096 = 6 and 1124 / 256 = 4 give L = 6*16 + 4 = 100.
                                    write_max = (write_current % 4096) % 256;
                                    write_current = (write_current / 4096) * 16 + (write_current % 4096) / 256;
                                    RangeParameters[1][(int)RI_G2.P214H].CurrentValue = write_max.ToString();
                                    RangeParameters[1][(int)RI_G2.P214L].CurrentValue = write_current.ToString();
                                    // The H entry's limits are copied from its internal limits
                                    // without scaling. P214L's maximum follows the unpacked H
                                    // value, the same coupling ModifyParaSet enforces when P214H
                                    // is edited.
                                    RangeParameters[1][(int)RI_G2.P214H].MaxValue = RangeParameters[1][(int)RI_G2.P214H].InternalValue_MaxValue.ToString();
                                    RangeParameters[1][(int)RI_G2.P214H].MinValue = RangeParameters[1][(int)RI_G2.P214H].InternalValue_MinValue.ToString();
                                    RangeParameters[1][(int)RI_G2.P214L].MaxValue = RangeParameters[1][(int)RI_G2.P214H].CurrentValue;
                                    break;
                                case 12:
                                    int write_current1;
                                    int write_max1;
                                    // Unpacks P2-12 into P212H and P212L in the same way, with the
                                    // low byte as H and the high byte as L.
                                    write_current1 = RangeParameters[1][(int)RI_G2.P212H].InternalValue_CurrentValue;
                                    write_max1 = (write_current1 % 4096) % 256;
                                    write_current1 = (write_current1 / 4096) * 16 + (write_current1 % 4096) / 256;
                                    RangeParameters[1][(int)RI_G2.P212H].CurrentValue = write_max1.ToString();
                                    RangeParameters[1][(int)RI_G2.P212L].CurrentValue = write_current1.ToString();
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
                                    // P202 to P210 are speed values in group 2, converted to Hz or
                                    // rpm like the group-1 ones.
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

                // The list pass for each group runs after that group's range pass, inside the same
                // group loop.
                for (int j = 0; j < ListParameters[i].Length; j++) {
                    switch (ListParameters[i][j].GroupNO) {
                        case 1:
                            switch (ListParameters[i][j].ParaNO) {
                                case 13:
                                    // P1-13 keeps its index; its internal value is only read to
                                    // fill the four trip entries below.
                                    break;
                                case 134:
                                    // P113's internal value holds four trip codes, one per hex
                                    // digit: P1134 takes the top digit, then P1133, then P1132,
                                    // and P1131 the lowest. For 0x3210 (12816), 12816 / 4096 = 3
                                    // and 528 / 256 = 2. Then 16 / 16 = 1 and 16 % 16 = 0, giving
                                    // indexes 3, 2, 1 and 0 into the 16-entry lists.
                                    ListParameters[i][j].CurrentIndex = (ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue / 4096) / 1;
                                    break;
                                case 133:
                                    ListParameters[i][j].CurrentIndex = (ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue % 4096) / 256;
                                    break;
                                case 132:
                                    ListParameters[i][j].CurrentIndex = ((ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue % 4096) % 256) / 16;
                                    break;
                                case 131:
                                    ListParameters[i][j].CurrentIndex = ((ListParameters[0][(int)LI_G1.P1130].InternalValue_CurrentValue % 4096) % 256) % 16;
                                    break;
                                default:
                                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].InternalValue_CurrentValue;
                                    break;
                            }
                            break;
                        case 2:
                            switch (ListParameters[i][j].ParaNO) {
                                case 24:
                                    // Sets the index first, then replaces P224's list for the
                                    // current size, voltage and P109 band with ResetDefault false.
                                    // The index read from the set is therefore kept but read
                                    // against the fitting list.
                                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].InternalValue_CurrentValue;
                                    Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), false);
                                    break;
                                case 39:
                                    // With the hours display symbol, the raw value is a plain hour
                                    // count. Otherwise the upper byte holds hours and the lower
                                    // byte minutes, so 0x1230 reads as 0x12 = 18 hours and 0x30 =
                                    // 48 minutes. The text replaces the single entry of P239's
                                    // list, which stays at index 0.
                                    if (DISPLAYSYMBOL_HOUR == ListParameters[i][j].DisplaySymbol)
                                        ListParameters[i][j].ParameterList[0] = ListParameters[i][j].InternalValue_CurrentValue.ToString() + "hours";
                                    else {
                                        int[] time = new int[4];
                                        time[0] = ListParameters[i][j].InternalValue_CurrentValue / 4096;
                                        time[1] = (ListParameters[i][j].InternalValue_CurrentValue % 4096) / 256;
                                        time[2] = ((ListParameters[i][j].InternalValue_CurrentValue % 4096) % 256) / 16;
                                        time[3] = ((ListParameters[i][j].InternalValue_CurrentValue % 4096) % 256) % 16;
                                        ListParameters[i][j].ParameterList[0] = Convert.ToString((time[0]) * 16 + time[1]) + " hours " + Convert.ToString(((time[2] * 16) + time[3])) + " minutes";
                                    }
                                    break;
                                case 40:
                                    // The list is chosen by the unit decoded from the rating,
                                    // which may differ from the unit the set was built with.
                                    ListParameters[1][(int)LI_G2.P240].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
                                    // Rebuilds the list text from the rating fields; size 2,
                                    // "1.5", "kW" and "400V" give "Size2 1.5kW 400V 3 phase
                                    // output". It matches only if PowerValue and Voltage are
                                    // formatted exactly as in the lists. With no match, P240's
                                    // index and the P107 and P108 defaults stay as they were.
                                    string ID = "Size" + ratingInfo.Size.ToString() + " " + ratingInfo.PowerValue + ratingInfo.PowerUnit + " " + ratingInfo.Voltage + " 3 phase output";
                                    for (int k = 0; k < ListParameters[1][(int)LI_G2.P240].ParameterList.Length; k++) {
                                        if (ID == ListParameters[1][(int)LI_G2.P240].ParameterList[k]) {
                                            ListParameters[1][(int)LI_G2.P240].CurrentIndex = k;
                                            // Sets P108's default to the first RatingData value of
                                            // the matched row, and P107's default to the voltage
                                            // without its "V", so "400V" becomes "400". Only
                                            // defaults change here; current values are left alone.
                                            WriteRangePara_Default_DV(0, (int)RI_G1.P108, RatingData[k][0]);
                                            WriteRangePara_Default_DV(0, (int)RI_G1.P107, (ratingInfo.Voltage).Replace("V", ""));
                                            break;
                                        }
                                    }
                                    break;
                                default:
                                    // For every other list parameter the internal value is the
                                    // index into its list.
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
        /// Builds the set from saved file text. Defaults and descriptions are set up first so
        /// Read_ParaSet_File can overwrite them. Size and voltage are then derived from the loaded
        /// rating. Finally P224's list is chosen from the loaded P109, with ResetDefault false so
        /// P224's saved index is kept.
        /// </summary>
        public ParaDoc_3GVW(string dataFromFile, string FileDirectory, string FileName, int fileVersion)
            : base(dataFromFile, FileDirectory, FileName, fileVersion) {
            Initialize_NecessaryVariables();
            Initialize_ParaSet();
            // Must be below Initialization_ParaSet()
            this.Load_LanguageDescription();
            Read_ParaSet_File();
            ParaSetSize = Get_SizeNO();
            ParaSetVoltage = Get_Voltage();
            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), false);
        }

        /// <summary>
        /// Runs the base reader, then adjusts content that depends on the file's version number.
        /// </summary>
        protected override void Read_ParaSet_File() {
            base.Read_ParaSet_File();
            //We are here to add .0 (just for backward compatibility)
            if (ParaFileVersion <= 200) {
                RangeParameters[1][(int)RI_G2.P231].DefaultValue += ".0";
                RangeParameters[1][(int)RI_G2.P231].MaxValue += ".0";
                RangeParameters[1][(int)RI_G2.P231].MinValue += ".0";
                RangeParameters[1][(int)RI_G2.P231].CurrentValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].DefaultValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].MaxValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].MinValue += ".0";
                RangeParameters[1][(int)RI_G2.P234].CurrentValue += ".0";
            }
            //Map the power rating index of older files to the current list
            if (ParaFileVersion < 200) {
                int index = ListParameters[1][(int)LI_G2.P240].CurrentIndex;
                string str = ParaDoc_Drive.PowerRatingList_kW_V104[index];
                for (int i = 0; i < PowerRatingList_kW.Length; i++) {
                    if (str == PowerRatingList_kW[i])
                        ListParameters[1][(int)LI_G2.P240].CurrentIndex = i;
                }
            }
        }

        /// <summary>
        /// Compares the given text exactly, including case and spacing, with the selected P240
        /// entry. kW wording therefore never matches a set whose list is in HP.
        /// </summary>
        public override bool Judge_PowerRatingCompatible(string FoundPowerRating) {
            if (FoundPowerRating == ListParameters[1][(int)LI_G2.P240].ParameterList[ListParameters[1][(int)LI_G2.P240].CurrentIndex])
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns false for P2-40 and for the two L halves, 121 and 141, and true for everything
        /// else. The halves travel inside the packed H words, as ModifySpecial_WritePara shows.
        /// P240 is also refused for list parameters by Judge_ChangeDrivePara.
        /// </summary>
        public override bool Judge_TransferPara_DownloadParaSet(int GroupNO, int ParaNO) {
            switch (GroupNO) {
                case 2:
                    switch (ParaNO) {
                        case 40:
                        case 121:
                        case 141:
                            return false;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads P227's display value (default 1, range 0 to 63) with Convert.ToInt32, so it must
        /// be a whole-number string.
        /// </summary>
        public override int Get_AddressParaValue() {
            return Convert.ToInt32(RangeParameters[1][(int)RI_G2.P227].CurrentValue);
        }

        /// <summary>
        /// Sizes all per-group arrays and loads the default description text. The counts must agree
        /// with the enums below: 10 range and 8 list parameters in group 1, 24 and 18 in group 2, 8
        /// and 2 in group 3, 7 and 3 in group 4. Each NUMBER_PARAS total (18, 42, 10, 10) is also
        /// the number of rows Get_ParaIndex maps and ListView_ParameterSet_CreateItems builds.
        /// </summary>
        private void Initialize_NecessaryVariables() {
            NUMBER_RANGEPARAS = new int[] 
            {
				10, //Group 1
				24, //Group 2
				 8, //Group 3
				 7  //Group 4
			};
            NUMBER_LISTPARAS = new int[] 
            {
				 8, //Group 1
				18, //Group 2
				 2, //Group 3
				 3  //Group 4
			};
            NUMBER_PARAS = new int[] {
				NUMBER_RANGEPARAS[0] + NUMBER_LISTPARAS[0],
				NUMBER_RANGEPARAS[1] + NUMBER_LISTPARAS[1],
				NUMBER_RANGEPARAS[2] + NUMBER_LISTPARAS[2],
				NUMBER_RANGEPARAS[3] + NUMBER_LISTPARAS[3]
			};

            // Reads default texts from DescriptionText_Default through ImportLangText, passing the
            // same 3 that Load_LanguageDescription_Other receives.
            ImportLangText LangText = new ImportLangText(DescriptionText_Default, 3);
            for (int Index = 0; Index < NUMBER_GROUPS; Index++) {
                ShortDescription_Default[Index] = LangText.Get_ShortDescription(Index);
                LongDescription_Default[Index] = LangText.Get_LongDescription(Index);
            }
            // Group 0 has 31 description slots, the same count that Load_LanguageDescription walks
            // when it copies short descriptions.
            for (int Index = 0; Index < 31; Index++) {
                Group0ShortDescription_Default[Index] = LangText.Get_Group0ShortDescription(Index);
                Group0LongDescription_Default[Index] = LangText.Get_Group0LongDescription(Index);
            }

            //Initialize ShortDescription && LongDescription
            for (int i = 0; i < ShortDescription_Current.Length; i++)
                ShortDescription_Current[i] = new string[NUMBER_PARAS[i]];

            for (int i = 0; i < LongDescription_Current.Length; i++)
                LongDescription_Current[i] = new string[NUMBER_PARAS[i]];
            //Initialize RangePara && ListPara
            for (int i = 0; i < RangeParameters.Length; i++)
                RangeParameters[i] = new RangeParameter[NUMBER_RANGEPARAS[i]];

            for (int i = 0; i < ListParameters.Length; i++)
                ListParameters[i] = new ListParameter[NUMBER_LISTPARAS[i]];
            //Initialize Para_Reserved
            Para_Reserved[0] = new int[] { -1 };
            // Lists reserved numbers per group. Group 2 lists 26 and group 3 lists 9 and 10, which
            // are P226, P309 and P310, each set up below with a placeholder list. Groups 1 and 4
            // hold a single -1.
            Para_Reserved[1] = new int[] { 26 };
            Para_Reserved[2] = new int[] { 9, 10 };
            Para_Reserved[3] = new int[] { -1 };
        }

        /// <summary>
        /// Gives array positions in RangeParameters[0], not parameter numbers. The order must match
        /// the ten entries filled in Initialize_RangeParas_G1 and NUMBER_RANGEPARAS[0].
        /// </summary>
        private enum RI_G1 {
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
        }

        /// <summary>
        /// Gives positions in ListParameters[0]. P1130 is the packed trip log (ParaNO 13), and
        /// P1131 to P1134 are its four decoded entries (ParaNO 131 to 134).
        /// </summary>
        private enum LI_G1 {
            P105 = 0,
            P106 = 1,
            P112 = 2,
            P1130 = 3,
            P1131 = 4,
            P1132 = 5,
            P1133 = 6,
            P1134 = 7
        }

        /// <summary>
        /// Gives positions in RangeParameters[1]. The L halves sit at the end, at 22 and 23, rather
        /// than beside their H partners. Loops over P202 to P210 by position, as in ModifyParaSet,
        /// rely on positions 1 to 9 staying contiguous.
        /// </summary>
        private enum RI_G2 {
            P201 = 0,
            P202 = 1,
            P203 = 2,
            P204 = 3,
            P205 = 4,
            P206 = 5,
            P207 = 6,
            P208 = 7,
            P209 = 8,
            P210 = 9,
            P212H = 10,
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
            P237 = 21,
            P214L = 22,
            P212L = 23
        }

        /// <summary>
        /// Gives positions in ListParameters[1]; P240, the power rating, is at 17, the index
        /// Judge_ChangeDrivePara refuses.
        /// </summary>
        private enum LI_G2 {
            P211 = 0,
            P213 = 1,
            P215 = 2,
            P217 = 3,
            P218 = 4,
            P219 = 5,
            P222 = 6,
            P223 = 7,
            P224 = 8,
            P226 = 9,
            P228 = 10,
            P230 = 11,
            P233 = 12,
            P235 = 13,
            P236 = 14,
            P238 = 15,
            P239 = 16,
            P240 = 17
        }

        /// <summary>
        /// Gives positions in RangeParameters[2] for P301 to P308.
        /// </summary>
        private enum RI_G3 {
            P301 = 0,
            P302 = 1,
            P303 = 2,
            P304 = 3,
            P305 = 4,
            P306 = 5,
            P307 = 6,
            P308 = 7
        }

        /// <summary>
        /// Gives positions in ListParameters[2] for the two reserved list entries.
        /// </summary>
        private enum LI_G3 {
            P309 = 0,
            P310 = 1
        }

        /// <summary>
        /// Gives positions in RangeParameters[3]. P401, P402 and P406 are list parameters, so this
        /// enum has gaps in its numbers.
        /// </summary>
        private enum RI_G4 {
            P403 = 0,
            P404 = 1,
            P405 = 2,
            P407 = 3,
            P408 = 4,
            P409 = 5,
            P410 = 6
        }

        /// <summary>
        /// Gives positions in ListParameters[3].
        /// </summary>
        private enum LI_G4 {
            P401 = 0,
            P402 = 1,
            P406 = 2
        }

        /// <summary>
        /// Names positions 0 to 12 for P701 to P713.
        /// </summary>
        private enum PI_G7 {
            P701 = 0,
            P702 = 1,
            P703 = 2,
            P704 = 3,
            P705 = 4,
            P706 = 5,
            P707 = 6,
            P708 = 7,
            P709 = 8,
            P710 = 9,
            P711 = 10,
            P712 = 11,
            P713 = 12
        }

        /// <summary>
        /// Swaps P224's list for one that fits the frame size, voltage and given P109, sets its
        /// default index, and moves the current index there when ResetDefault is true. Bands
        /// include their top value: up to 250, 500, 1000, 1500, then above. Sizes 3 and 4 use four
        /// bands and sizes 5 and 6 three. Size 4 with P109 = 600 takes P224List_S34[2]. A size-1
        /// set not at 230V matches no branch and P224 is left unchanged.
        /// </summary>
        private void Set_CorrectP224ParaList(int p109Value, bool ResetDefault) {
            //Set P224 list according to P109
            if (ParaSetSize == 1 || ParaSetSize == 2) {
                if (ParaSetVoltage == VOLTAGE_230) {
                    if (p109Value <= 250)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[0]);
                    else if (250 < p109Value && p109Value <= 500)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[1]);
                    else if (500 < p109Value && p109Value <= 1000)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[2]);
                    else if (1000 < p109Value && p109Value <= 1500)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[3]);
                    else
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S1_S2_230[4]);

                    WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[0]);
                    if (ResetDefault == true)
                        WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[0]);
                    return;
                }
            }
            if (ParaSetSize == 2) {
                // For size 2, 400V and 460V share one list and one default index.
                if (ParaSetVoltage == VOLTAGE_400 || ParaSetVoltage == VOLTAGE_460) {
                    if (p109Value <= 250)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[0]);
                    else if (250 < p109Value && p109Value <= 500)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[1]);
                    else if (500 < p109Value && p109Value <= 1000)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[2]);
                    else if (1000 < p109Value && p109Value <= 1500)
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[3]);
                    else
                        WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S2_400[4]);

                    WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[1]);
                    if (ResetDefault == true)
                        WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[1]);
                    return;
                }
            }

            // Sizes 3 and 4 use one list set whatever the voltage, with the 1000 band as their top
            // split.
            if (ParaSetSize == 3 || ParaSetSize == 4) {
                if (p109Value <= 250)
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[0]);
                else if (250 < p109Value && p109Value <= 500)
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[1]);
                else if (500 < p109Value && p109Value <= 1000)
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[2]);
                else
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S34[3]);

                WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[2]);
                if (ResetDefault == true)
                    WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[2]);
            } else if (ParaSetSize == 5 || ParaSetSize == 6) {
                if (p109Value <= 250)
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[0]);
                else if (250 < p109Value && p109Value <= 500)
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[1]);
                else
                    WriteListPara_ParameterList(1, (int)LI_G2.P224, P224List_S56[2]);

                WriteListPara_DefaultIndex(1, (int)LI_G2.P224, P224_DefaultIndex[3]);
                if (ResetDefault == true)
                    WriteListPara_CurrentIndex(1, (int)LI_G2.P224, P224_DefaultIndex[3]);
            }
        }

        /// <summary>
        /// Loads descriptions for the selected language, then copies group-0 short descriptions
        /// onto Group0Parameters.
        /// </summary>
        public override void Load_LanguageDescription() {

            if (Language == LANGUAGEDEFAULT)
                Load_LanguageDescription_Default();
            else {
                try {
                    // If loading another language throws, the field language is reset to the
                    // default before the method calls itself. The recursion stops once Language
                    // compares equal to LANGUAGEDEFAULT. The exception message is shown only after
                    // the defaults are loaded, and the fallback language is then saved into
                    // MainForm.Configurations.Language.
                    Load_LanguageDescription_Other(3);
                } catch (Exception e) {
                    language = LANGUAGEDEFAULT;
                    Load_LanguageDescription();
                    MessageBox.Show(e.Message + "\nLoad language description file failed. Default language description will be loaded.", "LORBEVEL DriveManager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MainForm.Configurations.Language = language;
                }
            }

            // Runs after either branch, copying 31 short descriptions into
            // Group0Parameters[i].Description.
            for (int i = 0; i < 31; i++)
                Group0Parameters[i].Description = ReadGroup0ShortDescription(i);
        }

        private void Initialize_ParaSet() {
            Initialize_RangeParas();
            Initialize_ListParas();
        }

        /// <summary>
        /// The group initializers set only defaults and limits; copying defaults into current
        /// values afterwards makes a new set start unchanged. Every "*" marker in the list view is
        /// therefore blank until something is edited.
        /// </summary>
        private void Initialize_RangeParas() {
            Initialize_RangeParas_G1();
            Initialize_RangeParas_G2();
            Initialize_RangeParas_G3();
            Initialize_RangeParas_G4();

            //Copy default value to current value
            for (int i = 0; i < NUMBER_GROUPS; i++) {
                for (int j = 0; j < RangeParameters[i].Length; j++)
                    RangeParameters[i][j].CurrentValue = RangeParameters[i][j].DefaultValue;
            }
        }

        /// <summary>
        /// Sets group-1 defaults and limits as display strings. Speed values P101, P102, P109 and
        /// P111 use 50-based figures for a kW set and 60-based ones otherwise. GroupNO and ParaNO
        /// hold the one-based numbers used for display and communication.
        /// </summary>
        private void Initialize_RangeParas_G1() {
            //P101
            RangeParameters[0][(int)RI_G1.P101].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P101].MaxValue = (PowerUnit == "kW") ? "250.0" : "300.0";
            RangeParameters[0][(int)RI_G1.P101].MinValue = "0.0";
            RangeParameters[0][(int)RI_G1.P101].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P101].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P101].ParaNO = 1;
            //P102
            RangeParameters[0][(int)RI_G1.P102].DefaultValue = "0.0";
            RangeParameters[0][(int)RI_G1.P102].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P102].MinValue = "0.0";
            RangeParameters[0][(int)RI_G1.P102].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P102].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P102].ParaNO = 2;
            //P103
            RangeParameters[0][(int)RI_G1.P103].DefaultValue = "5.0";
            RangeParameters[0][(int)RI_G1.P103].MaxValue = "3000";
            RangeParameters[0][(int)RI_G1.P103].MinValue = "0.0";
            RangeParameters[0][(int)RI_G1.P103].ParameterUnit = "s";
            RangeParameters[0][(int)RI_G1.P103].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P103].ParaNO = 3;
            //P104
            RangeParameters[0][(int)RI_G1.P104].DefaultValue = "5.0";
            RangeParameters[0][(int)RI_G1.P104].MaxValue = "3000";
            RangeParameters[0][(int)RI_G1.P104].MinValue = "0.0";
            RangeParameters[0][(int)RI_G1.P104].ParameterUnit = "s";
            RangeParameters[0][(int)RI_G1.P104].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P104].ParaNO = 4;
            //P107
            RangeParameters[0][(int)RI_G1.P107].DefaultValue = "230";
            RangeParameters[0][(int)RI_G1.P107].MaxValue = "250";
            RangeParameters[0][(int)RI_G1.P107].MinValue = "20";
            RangeParameters[0][(int)RI_G1.P107].ParameterUnit = "V";
            RangeParameters[0][(int)RI_G1.P107].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P107].ParaNO = 7;
            //P108
            RangeParameters[0][(int)RI_G1.P108].DefaultValue = "4.3";
            RangeParameters[0][(int)RI_G1.P108].MaxValue = "4.3";
            RangeParameters[0][(int)RI_G1.P108].MinValue = "0.8";
            RangeParameters[0][(int)RI_G1.P108].ParameterUnit = "A";
            RangeParameters[0][(int)RI_G1.P108].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P108].ParaNO = 8;
            //P109
            RangeParameters[0][(int)RI_G1.P109].DefaultValue = (PowerUnit == "kW") ? "50" : "60";
            RangeParameters[0][(int)RI_G1.P109].MaxValue = "1000";
            RangeParameters[0][(int)RI_G1.P109].MinValue = "25";
            RangeParameters[0][(int)RI_G1.P109].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P109].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P109].ParaNO = 9;
            //P110
            RangeParameters[0][(int)RI_G1.P110].DefaultValue = "0";
            RangeParameters[0][(int)RI_G1.P110].MaxValue = "3000";
            RangeParameters[0][(int)RI_G1.P110].MinValue = "375";
            RangeParameters[0][(int)RI_G1.P110].ParameterUnit = RPM;
            RangeParameters[0][(int)RI_G1.P110].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P110].ParaNO = 10;
            //P111
            RangeParameters[0][(int)RI_G1.P111].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][(int)RI_G1.P111].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            // P111's range is symmetric: the minimum is the maximum with a leading "-", here
            // "-50.0" or "-60.0". ModifyParaSet rebuilds it the same way whenever P101 changes.
            RangeParameters[0][(int)RI_G1.P111].MinValue = "-" + RangeParameters[0][(int)RI_G1.P111].MaxValue;
            RangeParameters[0][(int)RI_G1.P111].ParameterUnit = HZ;
            RangeParameters[0][(int)RI_G1.P111].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P111].ParaNO = 11;
            //P114
            RangeParameters[0][(int)RI_G1.P114].DefaultValue = "0";
            RangeParameters[0][(int)RI_G1.P114].MaxValue = "30000";
            RangeParameters[0][(int)RI_G1.P114].MinValue = "0";
            RangeParameters[0][(int)RI_G1.P114].ParameterUnit = null;
            RangeParameters[0][(int)RI_G1.P114].GroupNO = 1;
            RangeParameters[0][(int)RI_G1.P114].ParaNO = 14;
        }

        /// <summary>
        /// Sets group-2 defaults and limits as display strings. P202 to P208 get mirrored negative
        /// minimums, while P209 and P210 start at 0.0.
        /// </summary>
        private void Initialize_RangeParas_G2() {
            //P201
            RangeParameters[1][(int)RI_G2.P201].DefaultValue = "0";
            RangeParameters[1][(int)RI_G2.P201].MaxValue = "22";
            RangeParameters[1][(int)RI_G2.P201].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P201].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P201].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P201].ParaNO = 1;
            //P202
            RangeParameters[1][(int)RI_G2.P202].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P202].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P202].MinValue = "-" + RangeParameters[1][(int)RI_G2.P202].MaxValue;
            RangeParameters[1][(int)RI_G2.P202].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P202].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P202].ParaNO = 2;
            //P203
            RangeParameters[1][(int)RI_G2.P203].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P203].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P203].MinValue = "-" + RangeParameters[1][(int)RI_G2.P203].MaxValue;
            RangeParameters[1][(int)RI_G2.P203].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P203].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P203].ParaNO = 3;
            //P204
            RangeParameters[1][(int)RI_G2.P204].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P204].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P204].MinValue = "-" + RangeParameters[1][(int)RI_G2.P204].MaxValue;
            RangeParameters[1][(int)RI_G2.P204].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P204].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P204].ParaNO = 4;
            //P205
            RangeParameters[1][(int)RI_G2.P205].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P205].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P205].MinValue = "-" + RangeParameters[1][(int)RI_G2.P205].MaxValue;
            RangeParameters[1][(int)RI_G2.P205].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P205].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P205].ParaNO = 5;
            //P206
            RangeParameters[1][(int)RI_G2.P206].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P206].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P206].MinValue = "-" + RangeParameters[1][(int)RI_G2.P206].MaxValue;
            RangeParameters[1][(int)RI_G2.P206].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P206].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P206].ParaNO = 6;
            //P207
            RangeParameters[1][(int)RI_G2.P207].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P207].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P207].MinValue = "-" + RangeParameters[1][(int)RI_G2.P207].MaxValue;
            RangeParameters[1][(int)RI_G2.P207].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P207].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P207].ParaNO = 7;
            //P208
            RangeParameters[1][(int)RI_G2.P208].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P208].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P208].MinValue = "-" + RangeParameters[1][(int)RI_G2.P208].MaxValue;
            RangeParameters[1][(int)RI_G2.P208].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P208].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P208].ParaNO = 8;
            //P209
            RangeParameters[1][(int)RI_G2.P209].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P209].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            // P209 and P210 get a zero minimum instead of a mirrored negative one. ModifyParaSet's
            // P101 handling mirrors minimums only for P202 to P208, so these two stay
            // non-negative.
            RangeParameters[1][(int)RI_G2.P209].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P209].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P209].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P209].ParaNO = 9;
            //P210
            RangeParameters[1][(int)RI_G2.P210].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P210].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][(int)RI_G2.P210].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P210].ParameterUnit = HZ;
            RangeParameters[1][(int)RI_G2.P210].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P210].ParaNO = 10;
            //P212H
            RangeParameters[1][(int)RI_G2.P212H].DefaultValue = "100";
            RangeParameters[1][(int)RI_G2.P212H].MaxValue = "100";
            RangeParameters[1][(int)RI_G2.P212H].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P212H].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P212H].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P212H].ParaNO = 12;
            //P214H
            RangeParameters[1][(int)RI_G2.P214H].DefaultValue = "100";
            RangeParameters[1][(int)RI_G2.P214H].MaxValue = "100";
            RangeParameters[1][(int)RI_G2.P214H].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P214H].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P214H].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P214H].ParaNO = 14;
            //P216
            RangeParameters[1][(int)RI_G2.P216].DefaultValue = "0.2";
            RangeParameters[1][(int)RI_G2.P216].MaxValue = "60";
            RangeParameters[1][(int)RI_G2.P216].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P216].ParameterUnit = "s";
            RangeParameters[1][(int)RI_G2.P216].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P216].ParaNO = 16;
            //P220
            RangeParameters[1][(int)RI_G2.P220].DefaultValue = "0";
            RangeParameters[1][(int)RI_G2.P220].MaxValue = "60";
            RangeParameters[1][(int)RI_G2.P220].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P220].ParameterUnit = "s";
            RangeParameters[1][(int)RI_G2.P220].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P220].ParaNO = 20;
            //P221
            RangeParameters[1][(int)RI_G2.P221].DefaultValue = "0.000";
            RangeParameters[1][(int)RI_G2.P221].MaxValue = "30.000";
            RangeParameters[1][(int)RI_G2.P221].MinValue = "0.000";
            RangeParameters[1][(int)RI_G2.P221].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P221].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P221].ParaNO = 21;
            //P225
            RangeParameters[1][(int)RI_G2.P225].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P225].MaxValue = "3000";
            RangeParameters[1][(int)RI_G2.P225].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P225].ParameterUnit = "s";
            RangeParameters[1][(int)RI_G2.P225].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P225].ParaNO = 25;
            //P227
            RangeParameters[1][(int)RI_G2.P227].DefaultValue = "1";
            RangeParameters[1][(int)RI_G2.P227].MaxValue = "63";
            RangeParameters[1][(int)RI_G2.P227].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P227].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P227].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P227].ParaNO = 27;
            //P229
            RangeParameters[1][(int)RI_G2.P229].DefaultValue = "100.0";
            RangeParameters[1][(int)RI_G2.P229].MaxValue = "500.0";
            RangeParameters[1][(int)RI_G2.P229].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P229].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P229].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P229].ParaNO = 29;
            //P231
            RangeParameters[1][(int)RI_G2.P231].DefaultValue = "100.0";
            RangeParameters[1][(int)RI_G2.P231].MaxValue = "500.0";
            RangeParameters[1][(int)RI_G2.P231].MinValue = "0.0";
            RangeParameters[1][(int)RI_G2.P231].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P231].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P231].ParaNO = 31;
            //P232
            RangeParameters[1][(int)RI_G2.P232].DefaultValue = "0.0";
            RangeParameters[1][(int)RI_G2.P232].MaxValue = "500.0";
            RangeParameters[1][(int)RI_G2.P232].MinValue = "-500.0";
            RangeParameters[1][(int)RI_G2.P232].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P232].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P232].ParaNO = 32;
            //P234
            RangeParameters[1][(int)RI_G2.P234].DefaultValue = "100.0";
            RangeParameters[1][(int)RI_G2.P234].MaxValue = "500.0";
            RangeParameters[1][(int)RI_G2.P234].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P234].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P234].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P234].ParaNO = 34;
            //P237
            RangeParameters[1][(int)RI_G2.P237].DefaultValue = "101";
            RangeParameters[1][(int)RI_G2.P237].MaxValue = "9999";
            RangeParameters[1][(int)RI_G2.P237].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P237].ParameterUnit = null;
            RangeParameters[1][(int)RI_G2.P237].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P237].ParaNO = 37;
            //P214L
            RangeParameters[1][(int)RI_G2.P214L].DefaultValue = "100";
            RangeParameters[1][(int)RI_G2.P214L].MaxValue = "100";
            RangeParameters[1][(int)RI_G2.P214L].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P214L].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P214L].GroupNO = 2;
            // The L halves use ParaNO 141 and 121, numbers outside the normal range. Those numbers
            // let the halves be recognised and skipped, blanked or redirected by number elsewhere.
            RangeParameters[1][(int)RI_G2.P214L].ParaNO = 141;
            //P212L
            RangeParameters[1][(int)RI_G2.P212L].DefaultValue = "100";
            RangeParameters[1][(int)RI_G2.P212L].MaxValue = "100";
            RangeParameters[1][(int)RI_G2.P212L].MinValue = "0";
            RangeParameters[1][(int)RI_G2.P212L].ParameterUnit = "%";
            RangeParameters[1][(int)RI_G2.P212L].GroupNO = 2;
            RangeParameters[1][(int)RI_G2.P212L].ParaNO = 121;
        }

        /// <summary>
        /// Sets group-3 defaults and limits: alternating percentage and time parameters, each with
        /// one decimal place.
        /// </summary>
        private void Initialize_RangeParas_G3() {
            //P301
            RangeParameters[2][(int)RI_G3.P301].DefaultValue = "0.0";
            RangeParameters[2][(int)RI_G3.P301].MaxValue = "100.0";
            RangeParameters[2][(int)RI_G3.P301].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P301].ParameterUnit = "%";
            RangeParameters[2][(int)RI_G3.P301].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P301].ParaNO = 1;
            //P302
            RangeParameters[2][(int)RI_G3.P302].DefaultValue = "5.0";
            RangeParameters[2][(int)RI_G3.P302].MaxValue = "3000";
            RangeParameters[2][(int)RI_G3.P302].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P302].ParameterUnit = "s";
            RangeParameters[2][(int)RI_G3.P302].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P302].ParaNO = 2;
            //P303
            RangeParameters[2][(int)RI_G3.P303].DefaultValue = "0.0";
            RangeParameters[2][(int)RI_G3.P303].MaxValue = "100";
            RangeParameters[2][(int)RI_G3.P303].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P303].ParameterUnit = "%";
            RangeParameters[2][(int)RI_G3.P303].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P303].ParaNO = 3;
            //P304
            RangeParameters[2][(int)RI_G3.P304].DefaultValue = "5.0";
            RangeParameters[2][(int)RI_G3.P304].MaxValue = "3000";
            RangeParameters[2][(int)RI_G3.P304].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P304].ParameterUnit = "s";
            RangeParameters[2][(int)RI_G3.P304].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P304].ParaNO = 4;
            //P305
            RangeParameters[2][(int)RI_G3.P305].DefaultValue = "0.0";
            RangeParameters[2][(int)RI_G3.P305].MaxValue = "100";
            RangeParameters[2][(int)RI_G3.P305].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P305].ParameterUnit = "%";
            RangeParameters[2][(int)RI_G3.P305].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P305].ParaNO = 5;
            //P306
            RangeParameters[2][(int)RI_G3.P306].DefaultValue = "5.0";
            RangeParameters[2][(int)RI_G3.P306].MaxValue = "3000";
            RangeParameters[2][(int)RI_G3.P306].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P306].ParameterUnit = "s";
            RangeParameters[2][(int)RI_G3.P306].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P306].ParaNO = 6;
            //P307
            RangeParameters[2][(int)RI_G3.P307].DefaultValue = "0.0";
            RangeParameters[2][(int)RI_G3.P307].MaxValue = "100.0";
            RangeParameters[2][(int)RI_G3.P307].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P307].ParameterUnit = "%";
            RangeParameters[2][(int)RI_G3.P307].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P307].ParaNO = 7;
            //P308
            RangeParameters[2][(int)RI_G3.P308].DefaultValue = "5.0";
            RangeParameters[2][(int)RI_G3.P308].MaxValue = "3000";
            RangeParameters[2][(int)RI_G3.P308].MinValue = "0.0";
            RangeParameters[2][(int)RI_G3.P308].ParameterUnit = "s";
            RangeParameters[2][(int)RI_G3.P308].GroupNO = 3;
            RangeParameters[2][(int)RI_G3.P308].ParaNO = 8;
        }

        /// <summary>
        /// Sets group-4 defaults and limits. P409's maximum and P410's maximum are later tied to
        /// P109 and P107 by ModifyParaSet.
        /// </summary>
        private void Initialize_RangeParas_G4() {
            //P403
            RangeParameters[3][(int)RI_G4.P403].DefaultValue = "1000";
            RangeParameters[3][(int)RI_G4.P403].MaxValue = "4096";
            RangeParameters[3][(int)RI_G4.P403].MinValue = "0";
            RangeParameters[3][(int)RI_G4.P403].ParameterUnit = null;
            RangeParameters[3][(int)RI_G4.P403].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P403].ParaNO = 3;
            //P404
            RangeParameters[3][(int)RI_G4.P404].DefaultValue = "0.050";
            RangeParameters[3][(int)RI_G4.P404].MaxValue = "1.000";
            RangeParameters[3][(int)RI_G4.P404].MinValue = "0.010";
            RangeParameters[3][(int)RI_G4.P404].ParameterUnit = "s";
            RangeParameters[3][(int)RI_G4.P404].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P404].ParaNO = 4;
            //P405
            RangeParameters[3][(int)RI_G4.P405].DefaultValue = "0.75";
            RangeParameters[3][(int)RI_G4.P405].MaxValue = "0.99";
            RangeParameters[3][(int)RI_G4.P405].MinValue = "0.50";
            RangeParameters[3][(int)RI_G4.P405].ParameterUnit = null;
            RangeParameters[3][(int)RI_G4.P405].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P405].ParaNO = 5;
            //P407
            RangeParameters[3][(int)RI_G4.P407].DefaultValue = "200";
            RangeParameters[3][(int)RI_G4.P407].MaxValue = "200";
            RangeParameters[3][(int)RI_G4.P407].MinValue = "0";
            RangeParameters[3][(int)RI_G4.P407].ParameterUnit = "%";
            RangeParameters[3][(int)RI_G4.P407].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P407].ParaNO = 7;
            //P408
            RangeParameters[3][(int)RI_G4.P408].DefaultValue = "0.0";
            RangeParameters[3][(int)RI_G4.P408].MaxValue = "150";
            RangeParameters[3][(int)RI_G4.P408].MinValue = "0.0";
            RangeParameters[3][(int)RI_G4.P408].ParameterUnit = "%";
            RangeParameters[3][(int)RI_G4.P408].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P408].ParaNO = 8;
            //P409
            RangeParameters[3][(int)RI_G4.P409].DefaultValue = "0.0";
            // P409's maximum starts at 50.0 or 60.0; editing P109 later replaces it with P109.
            RangeParameters[3][(int)RI_G4.P409].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[3][(int)RI_G4.P409].MinValue = "0.0";
            RangeParameters[3][(int)RI_G4.P409].ParameterUnit = HZ;
            RangeParameters[3][(int)RI_G4.P409].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P409].ParaNO = 9;
            //P410
            RangeParameters[3][(int)RI_G4.P410].DefaultValue = "0";
            // P410's maximum of 230 matches P107's default. ModifyParaSet replaces it with P107
            // whenever P107 changes.
            RangeParameters[3][(int)RI_G4.P410].MaxValue = "230";
            RangeParameters[3][(int)RI_G4.P410].MinValue = "0";
            RangeParameters[3][(int)RI_G4.P410].ParameterUnit = "V";
            RangeParameters[3][(int)RI_G4.P410].GroupNO = 4;
            RangeParameters[3][(int)RI_G4.P410].ParaNO = 10;
        }

        /// <summary>
        /// Fills the list parameters group by group, then sets each current index to its default.
        /// </summary>
        private void Initialize_ListParas() {
            Initialize_ListParas_G1();
            Initialize_ListParas_G2();
            Initialize_ListParas_G3();
            Initialize_ListParas_G4();

            //Copy default value to current value
            for (int i = 0; i < NUMBER_GROUPS; i++) {
                for (int j = 0; j < ListParameters[i].Length; j++)
                    ListParameters[i][j].CurrentIndex = ListParameters[i][j].DefaultIndex;
            }
        }

        /// <summary>
        /// Sets group-1 list parameters: three editable choices and the read-only trip log with its
        /// four decoded entries.
        /// </summary>
        private void Initialize_ListParas_G1() {
            //P105
            ListParameters[0][(int)LI_G1.P105].ParameterList = new string[] {
				"0: Ramp to stop (mains ride thro)",
				"1: Coast to stop",
				"2: Ramp to stop (Fast-Stop mode)"
			};
            ListParameters[0][(int)LI_G1.P105].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P105].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P105].ParaNO = 5;
            ListParameters[0][(int)LI_G1.P105].DefaultIndex = 0;
            //P106
            ListParameters[0][(int)LI_G1.P106].ParameterList = new string[] {
				"0: Disabled",
				"1: Enabled"
			};
            ListParameters[0][(int)LI_G1.P106].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P106].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P106].ParaNO = 6;
            ListParameters[0][(int)LI_G1.P106].DefaultIndex = 0;
            //P112
            ListParameters[0][(int)LI_G1.P112].ParameterList = new string[] {
				"0: Terminal control",
				"1: Keypad control (fwd only)",
				"2: Keypad control (fwd/rev)"
			};
            ListParameters[0][(int)LI_G1.P112].ReadOnly = false;
            ListParameters[0][(int)LI_G1.P112].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P112].ParaNO = 12;
            ListParameters[0][(int)LI_G1.P112].DefaultIndex = 0;
            //P113
            ListParameters[0][(int)LI_G1.P1130].ParameterList = new string[] {
				"Trip log"
			};
            // P1130 is read-only with a single placeholder entry; its internal value is decoded
            // into P1131 to P1134 rather than used as an index.
            ListParameters[0][(int)LI_G1.P1130].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1130].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1130].ParaNO = 13;
            ListParameters[0][(int)LI_G1.P1130].DefaultIndex = 0;

            // Each trip list has 16 entries, one per possible hex digit of the packed trip log,
            // with the slot number 1 to 4 as a prefix.
            ListParameters[0][(int)LI_G1.P1131].ParameterList = new string[] {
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
				"1 P-LOSS"
			};
            ListParameters[0][(int)LI_G1.P1131].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1131].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1131].ParaNO = 131;
            ListParameters[0][(int)LI_G1.P1131].DefaultIndex = 0;
            ListParameters[0][(int)LI_G1.P1132].ParameterList = new string[] {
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
                "2 P-LOSS"
            };
            ListParameters[0][(int)LI_G1.P1132].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1132].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1132].ParaNO = 132;
            ListParameters[0][(int)LI_G1.P1132].DefaultIndex = 0;
            ListParameters[0][(int)LI_G1.P1133].ParameterList = new string[] {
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
                "3 P-LOSS"
            };
            ListParameters[0][(int)LI_G1.P1133].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1133].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1133].ParaNO = 133;
            ListParameters[0][(int)LI_G1.P1133].DefaultIndex = 0;
            ListParameters[0][(int)LI_G1.P1134].ParameterList = new string[] {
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
                "4 P-LOSS"
			};
            ListParameters[0][(int)LI_G1.P1134].ReadOnly = true;
            ListParameters[0][(int)LI_G1.P1134].GroupNO = 1;
            ListParameters[0][(int)LI_G1.P1134].ParaNO = 134;
            ListParameters[0][(int)LI_G1.P1134].DefaultIndex = 0;
        }

        /// <summary>
        /// Sets group-2 list parameters. P224 and P240 get lists that depend on size, voltage and
        /// unit, and are replaced later as those change.
        /// </summary>
        private void Initialize_ListParas_G2() {
            //P211
            ListParameters[1][(int)LI_G2.P211].ParameterList = new string[] {
				"0: Drive Enabled",
				"1: Drive healthy",
				"2: Motor at target speed",
				"3: Motor speed > 0",
				"4: Motor speed > limit",
				"5: Motor torque > limit",
				"6: PID feedback > limit",
				"7: Motor Speed",
				"8: Motor torque",
				"9: Motor power (kW)",
				"10: Motor current"
			};
            ListParameters[1][(int)LI_G2.P211].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P211].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P211].ParaNO = 11;
            // P211's default index 7 is "7: Motor Speed". In ModifyParaSet, selecting index 4, 5
            // or 6 also changes P212H's maximum.
            ListParameters[1][(int)LI_G2.P211].DefaultIndex = 7;
            //P213
            ListParameters[1][(int)LI_G2.P213].ParameterList = new string[] {
				"0: Drive Enabled",
				"1: Drive healthy",
				"2: Motor at target speed",
				"3: Motor speed > 0",
				"4: Motor speed > limit",
				"5: Motor torque > limit",
				"6: PID Analog In > limit"
			};
            ListParameters[1][(int)LI_G2.P213].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P213].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P213].ParaNO = 13;
            ListParameters[1][(int)LI_G2.P213].DefaultIndex = 1;
            //P215
            ListParameters[1][(int)LI_G2.P215].ParameterList = new string[] {
				"0: Normally Open (NO)",
				"1: Normally Closed (NC)"
			};
            ListParameters[1][(int)LI_G2.P215].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P215].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P215].ParaNO = 15;
            ListParameters[1][(int)LI_G2.P215].DefaultIndex = 0;
            //P217
            ListParameters[1][(int)LI_G2.P217].ParameterList = new string[] {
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
            //P218
            ListParameters[1][(int)LI_G2.P218].ParameterList = new string[] {
				"0: Disable",
				"1: Enable",
			};
            ListParameters[1][(int)LI_G2.P218].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P218].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P218].ParaNO = 18;
            ListParameters[1][(int)LI_G2.P218].DefaultIndex = 0;
            //P219
            ListParameters[1][(int)LI_G2.P219].ParameterList = new string[] {
				"0: Minimum speed",
				"1: previous speed",
				"2: 0Hz (Auto-run)",
				"3: Previous speed (Auto-run)",
			};
            ListParameters[1][(int)LI_G2.P219].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P219].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P219].ParaNO = 19;
            ListParameters[1][(int)LI_G2.P219].DefaultIndex = 1;
            //P222
            ListParameters[1][(int)LI_G2.P222].ParameterList = new string[] {
				"0: 2nd analog input",
				"1: Speed",
				"2: Motor output torque"
			};
            ListParameters[1][(int)LI_G2.P222].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P222].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P222].ParaNO = 22;
            ListParameters[1][(int)LI_G2.P222].DefaultIndex = 0;
            //P223
            ListParameters[1][(int)LI_G2.P223].ParameterList = new string[] {
                "0: Disable",
                "1: Enable + low braking power",
                "2: Enable + high braking power",
                "3: Enable + no protection"
            };
            ListParameters[1][(int)LI_G2.P223].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P223].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P223].ParaNO = 23;
            ListParameters[1][(int)LI_G2.P223].DefaultIndex = 0;
            //P224
            ListParameters[1][(int)LI_G2.P224].ParameterList = P224List_S1_S2_230[0];
            ListParameters[1][(int)LI_G2.P224].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P224].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P224].ParaNO = 24;
            ListParameters[1][(int)LI_G2.P224].DefaultIndex = P224_DefaultIndex[0];
            //P226
            ListParameters[1][(int)LI_G2.P226].ParameterList = new string[] {
				"0"
			};
            // P226 is a reserved number in group 2 and holds a single placeholder entry.
            ListParameters[1][(int)LI_G2.P226].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P226].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P226].ParaNO = 26;
            ListParameters[1][(int)LI_G2.P226].DefaultIndex = 0;
            //P228
            ListParameters[1][(int)LI_G2.P228].ParameterList = new string[] {
				"0: Slave mode",
				"1: Master mode"
			};
            ListParameters[1][(int)LI_G2.P228].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P228].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P228].ParaNO = 28;
            ListParameters[1][(int)LI_G2.P228].DefaultIndex = 0;
            //P230
            ListParameters[1][(int)LI_G2.P230].ParameterList = new string[] {
				"0...24V",
				"0...10V",
				"-10V...10V",
				"-24V...24V"
			};
            ListParameters[1][(int)LI_G2.P230].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P230].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P230].ParaNO = 30;
            ListParameters[1][(int)LI_G2.P230].DefaultIndex = 0;
            //P233
            ListParameters[1][(int)LI_G2.P233].ParameterList = new string[] {
				"0/24V(digital input)",
				"0...10V",
				"4...20mA",
				"0...20mA",
			};
            ListParameters[1][(int)LI_G2.P233].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P233].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P233].ParaNO = 33;
            ListParameters[1][(int)LI_G2.P233].DefaultIndex = 0;
            //P235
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
            //P236
            ListParameters[1][(int)LI_G2.P236].ParameterList = new string[] {
				"0...10V",
				"4...20mA",
				"10...0V",
				"20...4mA"
			};
            ListParameters[1][(int)LI_G2.P236].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P236].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P236].ParaNO = 36;
            ListParameters[1][(int)LI_G2.P236].DefaultIndex = 0;
            //P238
            ListParameters[1][(int)LI_G2.P238].ParameterList = new string[] {
				"0: Unlocked",
				"1: Locked"
			};
            ListParameters[1][(int)LI_G2.P238].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P238].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P238].ParaNO = 38;
            ListParameters[1][(int)LI_G2.P238].DefaultIndex = 0;
            //P239
            ListParameters[1][(int)LI_G2.P239].ParameterList = new string[] {
				"0 hour 0 minute"
			};
            // P239 is read-only; WriteParaSet_ConvertInternalValue replaces its single entry with
            // the hour and minute text.
            ListParameters[1][(int)LI_G2.P239].ReadOnly = true;
            ListParameters[1][(int)LI_G2.P239].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P239].ParaNO = 39;
            ListParameters[1][(int)LI_G2.P239].DefaultIndex = 0;
            //P240
            ListParameters[1][(int)LI_G2.P240].ParameterList = PowerUnit == "kW" ? PowerRatingList_kW : PowerRatingList_HP;
            ListParameters[1][(int)LI_G2.P240].ReadOnly = false;
            ListParameters[1][(int)LI_G2.P240].GroupNO = 2;
            ListParameters[1][(int)LI_G2.P240].ParaNO = 40;
            ListParameters[1][(int)LI_G2.P240].DefaultIndex = 1;
        }

        /// <summary>
        /// Sets the group-3 list entries, both reserved, read-only and holding only the RESERVED
        /// placeholder.
        /// </summary>
        private void Initialize_ListParas_G3() {
            //P309
            ListParameters[2][(int)LI_G3.P309].ParameterList = new string[] { RESERVED };
            ListParameters[2][(int)LI_G3.P309].ReadOnly = true;
            ListParameters[2][(int)LI_G3.P309].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P309].ParaNO = 9;
            ListParameters[2][(int)LI_G3.P309].DefaultIndex = 0;
            //P310
            ListParameters[2][(int)LI_G3.P310].ParameterList = new string[] { RESERVED };
            ListParameters[2][(int)LI_G3.P310].ReadOnly = true;
            ListParameters[2][(int)LI_G3.P310].GroupNO = 3;
            ListParameters[2][(int)LI_G3.P310].ParaNO = 10;
            ListParameters[2][(int)LI_G3.P310].DefaultIndex = 0;
        }

        /// <summary>
        /// Sets group-4 list parameters. P401 defaults to index 2, and P402 is read-only.
        /// </summary>
        private void Initialize_ListParas_G4() {
            //P401
            ListParameters[3][(int)LI_G4.P401].ParameterList = new string[] {
				"0: Speed control (vector)",
				"1: Torque control (vector)",
				"2: Speed control (V/F)"
			};
            ListParameters[3][(int)LI_G4.P401].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P401].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P401].ParaNO = 1;
            ListParameters[3][(int)LI_G4.P401].DefaultIndex = 2;
            //P402
            ListParameters[3][(int)LI_G4.P402].ParameterList = new string[] {
				"0: Disable",
				"1: Enable"
			};
            ListParameters[3][(int)LI_G4.P402].ReadOnly = true;
            ListParameters[3][(int)LI_G4.P402].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P402].ParaNO = 2;
            ListParameters[3][(int)LI_G4.P402].DefaultIndex = 0;
            //P406
            ListParameters[3][(int)LI_G4.P406].ParameterList = new string[] {
				"0: Preset value",
				"1: Bipolar ananlog input",
				"2: 2nd analog input"
			};
            ListParameters[3][(int)LI_G4.P406].ReadOnly = false;
            ListParameters[3][(int)LI_G4.P406].GroupNO = 4;
            ListParameters[3][(int)LI_G4.P406].ParaNO = 6;
            ListParameters[3][(int)LI_G4.P406].DefaultIndex = 0;
        }

        /// <summary>
        /// Returns the selected P240 text. ModifyParaSet searches that text for "230" or "575" to
        /// set P107.
        /// </summary>
        public override string Get_PowerRatingText() {
            int index = ListParameters[1][(int)LI_G2.P240].CurrentIndex;
            return ListParameters[1][(int)LI_G2.P240].ParameterList[index];
        }

        /// <summary>
        /// Grants extended access when P114 equals P237 or equals COMMONACCESSCODE. Both values go
        /// through Convert.ToInt32, so they must be whole-number strings. With the initial values,
        /// 0 and 101, the first comparison fails.
        /// </summary>
        public override bool Judge_ExtendParaAcc() {
            int Access_Code_Current_Value = Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P114));
            int Access_Code_Extend = Convert.ToInt32(ReadRangePara_Current_DV(1, (int)RI_G2.P237));
            if (Access_Code_Current_Value == Access_Code_Extend || Access_Code_Current_Value == COMMONACCESSCODE)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds one ListViewItem per row of a group, where GroupNO is one-based. Each row holds
        /// the parameter number, the value with unit or the list text, the short description, and
        /// "*" when the current value differs from the default. Get_ParaIndex turns row numbers
        /// into array positions, so rows follow that mapping, not array order.
        /// </summary>
        public override ListViewItem[] ListView_ParameterSet_CreateItems(int GroupNO) {
            int GridIndex = GroupNO - 1;
            ListViewItem[] Items = new ListViewItem[NUMBER_PARAS[GridIndex]];
            for (int j = 0; j < Items.Length; j++) {
                int ParaGridIndex = -1;
                int RowNO = j + 1;
                //Get the index of Current Dvice ParaList
                bool RangeType = Get_ParaIndex(GroupNO, RowNO, ref ParaGridIndex);
                //Get the index of Current Dvice ParaNO
                int ParaNO = (RangeType == true) ? ReadRangePara_ParaNO(GridIndex, ParaGridIndex) : ReadListPara_ParaNO(GridIndex, ParaGridIndex);

                // Shows the number as two digits, so 5 becomes "05". Numbers above 99 would show
                // in full, which is why the sub-entries below get a blank number.
                Items[j] = new ListViewItem(String.Format("{0:D2}", ParaNO));
                //Special Modification
                switch (GroupNO) {
                    case 1:
                        switch (ParaNO) {
                            case 131:
                            case 132:
                            case 133:
                            case 134:
                                // The four trip-log entries and the two L halves get an empty
                                // number column.
                                Items[j].Text = "";
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        switch (ParaNO) {
                            case 121:
                            case 141:
                                Items[j].Text = "";
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                if (RangeType) {
                    Items[j].SubItems.Add(ReadRangePara_Current_DV(GroupNO - 1, ParaGridIndex) + ReadRangePara_Unit(GroupNO - 1, ParaGridIndex));
                } else {
                    Items[j].SubItems.Add(ReadListPara_CurrentSelection(GroupNO - 1, ParaGridIndex));
                }

                // Reads the description by row index j, not by array position, so descriptions are
                // stored in display-row order.
                Items[j].SubItems.Add(ReadShortDescription(GroupNO - 1, j));

                if (RangeType) {
                    // Compares strings, so a value equal in number to its default but formatted
                    // differently, such as "50" against "50.0", still gets a "*".
                    if (ReadRangePara_Current_DV(GridIndex, ParaGridIndex) == ReadRangePara_Default_DV(GridIndex, ParaGridIndex))
                        Items[j].SubItems.Add(" ");
                    else
                        Items[j].SubItems.Add("*");
                } else {
                    if (ReadListPara_CurrentSelection(GridIndex, ParaGridIndex) == ReadListPara_DefaultSelection(GridIndex, ParaGridIndex))
                        Items[j].SubItems.Add(" ");
                    else
                        Items[j].SubItems.Add("*");
                }
            }
            return Items;
        }

        /// <summary>
        /// Maps a one-based display row to a position in RangeParameters or ListParameters,
        /// returning true for range and false for list. Rows do not always equal parameter numbers:
        /// group 1 row 18 is P114, and group 2's L halves take rows 13 and 16, so later rows shift
        /// by two (row 42 is P240). For an unlisted row, ParaIndex stays unchanged and true is
        /// returned.
        /// </summary>
        public override bool Get_ParaIndex(int GroupNO, int RowNO, ref int ParaIndex) {
            bool isRangeType = true;
            switch (GroupNO) {
                case 1:
                    switch (RowNO) {
                        case 1:
                            ParaIndex = (int)RI_G1.P101;
                            isRangeType = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G1.P102;
                            isRangeType = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G1.P103;
                            isRangeType = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G1.P104;
                            isRangeType = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G1.P107;
                            isRangeType = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G1.P108;
                            isRangeType = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G1.P109;
                            isRangeType = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G1.P110;
                            isRangeType = true;
                            break;
                        case 11:
                            ParaIndex = (int)RI_G1.P111;
                            isRangeType = true;
                            break;
                        // P114 is shown last in group 1, after the trip log and its entries in
                        // rows 13 to 17.
                        case 18:
                            ParaIndex = (int)RI_G1.P114;
                            isRangeType = true;
                            break;
                        case 5:
                            ParaIndex = (int)LI_G1.P105;
                            isRangeType = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G1.P106;
                            isRangeType = false;
                            break;
                        case 12:
                            ParaIndex = (int)LI_G1.P112;
                            isRangeType = false;
                            break;
                        case 13:
                            ParaIndex = (int)LI_G1.P1130;
                            isRangeType = false;
                            break;
                        case 14:
                            ParaIndex = (int)LI_G1.P1131;
                            isRangeType = false;
                            break;
                        case 15:
                            ParaIndex = (int)LI_G1.P1132;
                            isRangeType = false;
                            break;
                        case 16:
                            ParaIndex = (int)LI_G1.P1133;
                            isRangeType = false;
                            break;
                        case 17:
                            ParaIndex = (int)LI_G1.P1134;
                            isRangeType = false;
                            break;
                    }
                    break;
                case 2:
                    switch (RowNO) {
                        case 1:
                            ParaIndex = (int)RI_G2.P201;
                            isRangeType = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G2.P202;
                            isRangeType = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G2.P203;
                            isRangeType = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G2.P204;
                            isRangeType = true;
                            break;
                        case 5:
                            ParaIndex = (int)RI_G2.P205;
                            isRangeType = true;
                            break;
                        case 6:
                            ParaIndex = (int)RI_G2.P206;
                            isRangeType = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G2.P207;
                            isRangeType = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G2.P208;
                            isRangeType = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G2.P209;
                            isRangeType = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G2.P210;
                            isRangeType = true;
                            break;
                        case 12:
                            ParaIndex = (int)RI_G2.P212H;
                            isRangeType = true;
                            break;
                        // P212L is shown directly after P212H, which pushes P213 to row 14 and
                        // P214H to row 15.
                        case 13:
                            ParaIndex = (int)RI_G2.P212L;
                            isRangeType = true;
                            break;
                        case 15:
                            ParaIndex = (int)RI_G2.P214H;
                            isRangeType = true;
                            break;
                        case 16:
                            ParaIndex = (int)RI_G2.P214L;
                            isRangeType = true;
                            break;
                        case 18:
                            ParaIndex = (int)RI_G2.P216;
                            isRangeType = true;
                            break;
                        case 22:
                            ParaIndex = (int)RI_G2.P220;
                            isRangeType = true;
                            break;
                        case 23:
                            ParaIndex = (int)RI_G2.P221;
                            isRangeType = true;
                            break;
                        case 27:
                            ParaIndex = (int)RI_G2.P225;
                            isRangeType = true;
                            break;
                        case 29:
                            ParaIndex = (int)RI_G2.P227;
                            isRangeType = true;
                            break;
                        case 31:
                            ParaIndex = (int)RI_G2.P229;
                            isRangeType = true;
                            break;
                        case 33:
                            ParaIndex = (int)RI_G2.P231;
                            isRangeType = true;
                            break;
                        case 34:
                            ParaIndex = (int)RI_G2.P232;
                            isRangeType = true;
                            break;
                        case 36:
                            ParaIndex = (int)RI_G2.P234;
                            isRangeType = true;
                            break;
                        case 39:
                            ParaIndex = (int)RI_G2.P237;
                            isRangeType = true;
                            break;
                        case 11:
                            ParaIndex = (int)LI_G2.P211;
                            isRangeType = false;
                            break;
                        case 14:
                            ParaIndex = (int)LI_G2.P213;
                            isRangeType = false;
                            break;
                        case 17:
                            ParaIndex = (int)LI_G2.P215;
                            isRangeType = false;
                            break;
                        case 19:
                            ParaIndex = (int)LI_G2.P217;
                            isRangeType = false;
                            break;
                        case 20:
                            ParaIndex = (int)LI_G2.P218;
                            isRangeType = false;
                            break;
                        case 21:
                            ParaIndex = (int)LI_G2.P219;
                            isRangeType = false;
                            break;
                        case 24:
                            ParaIndex = (int)LI_G2.P222;
                            isRangeType = false;
                            break;
                        case 25:
                            ParaIndex = (int)LI_G2.P223;
                            isRangeType = false;
                            break;
                        case 26:
                            ParaIndex = (int)LI_G2.P224;
                            isRangeType = false;
                            break;
                        case 28:
                            ParaIndex = (int)LI_G2.P226;
                            isRangeType = false;
                            break;
                        case 30:
                            ParaIndex = (int)LI_G2.P228;
                            isRangeType = false;
                            break;
                        case 32:
                            ParaIndex = (int)LI_G2.P230;
                            isRangeType = false;
                            break;
                        case 35:
                            ParaIndex = (int)LI_G2.P233;
                            isRangeType = false;
                            break;
                        case 37:
                            ParaIndex = (int)LI_G2.P235;
                            isRangeType = false;
                            break;
                        case 38:
                            ParaIndex = (int)LI_G2.P236;
                            isRangeType = false;
                            break;
                        case 40:
                            ParaIndex = (int)LI_G2.P238;
                            isRangeType = false;
                            break;
                        case 41:
                            ParaIndex = (int)LI_G2.P239;
                            isRangeType = false;
                            break;
                        case 42:
                            ParaIndex = (int)LI_G2.P240;
                            isRangeType = false;
                            break;
                    }
                    break;
                case 3:
                    switch (RowNO) {
                        case 1:
                            ParaIndex = (int)RI_G3.P301;
                            isRangeType = true;
                            break;
                        case 2:
                            ParaIndex = (int)RI_G3.P302;
                            isRangeType = true;
                            break;
                        case 3:
                            ParaIndex = (int)RI_G3.P303;
                            isRangeType = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G3.P304;
                            isRangeType = true;
                            break;
                        case 5:
                            ParaIndex = (int)RI_G3.P305;
                            isRangeType = true;
                            break;
                        case 6:
                            ParaIndex = (int)RI_G3.P306;
                            isRangeType = true;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G3.P307;
                            isRangeType = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G3.P308;
                            isRangeType = true;
                            break;
                        case 9:
                            ParaIndex = (int)LI_G3.P309;
                            isRangeType = false;
                            break;
                        case 10:
                            ParaIndex = (int)LI_G3.P310;
                            isRangeType = false;
                            break;
                    }
                    break;
                case 4:
                    switch (RowNO) {
                        case 3:
                            ParaIndex = (int)RI_G4.P403;
                            isRangeType = true;
                            break;
                        case 4:
                            ParaIndex = (int)RI_G4.P404;
                            isRangeType = true;
                            break;
                        case 5:
                            ParaIndex = (int)RI_G4.P405;
                            isRangeType = true;
                            break;
                        // Group 4 mixes types: rows 1, 2 and 6 are list parameters, and the other
                        // rows are range parameters.
                        case 1:
                            ParaIndex = (int)LI_G4.P401;
                            isRangeType = false;
                            break;
                        case 2:
                            ParaIndex = (int)LI_G4.P402;
                            isRangeType = false;
                            break;
                        case 6:
                            ParaIndex = (int)LI_G4.P406;
                            isRangeType = false;
                            break;
                        case 7:
                            ParaIndex = (int)RI_G4.P407;
                            isRangeType = true;
                            break;
                        case 8:
                            ParaIndex = (int)RI_G4.P408;
                            isRangeType = true;
                            break;
                        case 9:
                            ParaIndex = (int)RI_G4.P409;
                            isRangeType = true;
                            break;
                        case 10:
                            ParaIndex = (int)RI_G4.P410;
                            isRangeType = true;
                            break;
                    }
                    break;
            }
            return isRangeType;
        }

        /// <summary>
        /// Builds the edit-form title as "P&lt;group&gt;-&lt;number&gt; description". In group 2
        /// the packed pairs show as 12H/12L and 14H/14L, so ParaNO 121 gives "P2-12L". Every other
        /// number is padded to two digits.
        /// </summary>
        public override string Display_RangePara_EditForm_ShortDescription(int groupNO, int paraNO, int groupIndex, int descriptionIndex) {
            string Doc = "P" + String.Format("{0}", groupNO) + "-";
            string descr = " " + ReadShortDescription(groupIndex, descriptionIndex);
            switch (groupNO) {
                case 2:
                    switch (paraNO) {
                        case 121:
                            Doc += String.Format("{0:D2}", 12) + "L";
                            break;
                        case 12:
                            Doc += String.Format("{0:D2}", 12) + "H";
                            break;
                        case 141:
                            Doc += String.Format("{0:D2}", 14) + "L";
                            break;
                        case 14:
                            Doc += String.Format("{0:D2}", 14) + "H";
                            break;
                        default:
                            Doc += String.Format("{0:D2}", paraNO);
                            break;
                    }
                    break;
                default:
                    Doc += String.Format("{0:D2}", paraNO);
                    break;
            }

            return Doc + descr;
        }

        //Communications Data Format################
        private void Convert_Edit_String(int GroupIndex, int ParaIndex) {
            // Reformats the current value, and for speed parameters and P409 also the limits, to
            // the decimal places that Convert_RangePara_DV_IV and the display expect. All three
            // strings are written back at the end. Parsing and formatting both use
            // MainForm.us.NumberFormat, so output always uses the same decimal separator. A string
            // that does not parse throws FormatException.
            string currentStr = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
            string maxValue = ReadRangePara_Max_DV(GroupIndex, ParaIndex);
            string minValue = ReadRangePara_Min_DV(GroupIndex, ParaIndex);
            string unit = ReadRangePara_Unit(GroupIndex, ParaIndex);
            switch (GroupIndex) {
                case 0:
                    switch (ParaIndex) {
                        case (int)RI_G1.P101:
                        case (int)RI_G1.P102:
                        case (int)RI_G1.P111:
                            // In Hz, values keep one decimal below 1000 in magnitude and none from
                            // 1000 up, so 50 becomes "50.0" and 1200 becomes "1200". In rpm only
                            // the current value is rounded to a whole number, and the limits are
                            // left as stored.
                            if (HZ == unit) {
                                if (float.Parse(currentStr, MainForm.us.NumberFormat) < 1000 && float.Parse(currentStr, MainForm.us.NumberFormat) > -1000)
                                    currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                                else
                                    currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));

                                if (float.Parse(maxValue, MainForm.us.NumberFormat) < 1000 && float.Parse(maxValue, MainForm.us.NumberFormat) > -1000)
                                    maxValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(maxValue, MainForm.us.NumberFormat));
                                else
                                    maxValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(maxValue, MainForm.us.NumberFormat));

                                if (float.Parse(minValue, MainForm.us.NumberFormat) < 1000 && float.Parse(minValue, MainForm.us.NumberFormat) > -1000)
                                    minValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(minValue, MainForm.us.NumberFormat));
                                else
                                    minValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(minValue, MainForm.us.NumberFormat));
                            } else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G1.P103:
                        case (int)RI_G1.P104:
                            // Rounds to one decimal first, and the rounded value then decides:
                            // below 10 keeps one decimal, while 10 and up keeps none. So 9.96
                            // rounds to "10.0" and then becomes "10", and 12.34 gives "12.3" and
                            // then "12".
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            if (float.Parse(currentStr, MainForm.us.NumberFormat) < 10.0)//.0:0.1,0.2,..
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G1.P108:
                            // P108, the rated current from RatingData, always keeps one decimal
                            // place.
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        default:
                            // Other group-1 values become whole numbers, which lets
                            // Convert.ToInt32 read P109, P110 and P114 elsewhere in this class.
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                case 1:
                    switch (ParaIndex) {
                        case (int)RI_G2.P202:
                        case (int)RI_G2.P203:
                        case (int)RI_G2.P204:
                        case (int)RI_G2.P205:
                        case (int)RI_G2.P206:
                        case (int)RI_G2.P207:
                        case (int)RI_G2.P208:
                        case (int)RI_G2.P209:
                        case (int)RI_G2.P210:
                            if (HZ == unit) {
                                if (float.Parse(currentStr, MainForm.us.NumberFormat) < 1000 && float.Parse(currentStr, MainForm.us.NumberFormat) > -1000)
                                    currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                                else
                                    currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));

                                if (float.Parse(maxValue, MainForm.us.NumberFormat) < 1000 && float.Parse(maxValue, MainForm.us.NumberFormat) > -1000)
                                    maxValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(maxValue, MainForm.us.NumberFormat));
                                else
                                    maxValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(maxValue, MainForm.us.NumberFormat));

                                if (float.Parse(minValue, MainForm.us.NumberFormat) < 1000 && float.Parse(minValue, MainForm.us.NumberFormat) > -1000)
                                    minValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(minValue, MainForm.us.NumberFormat));
                                else
                                    minValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(minValue, MainForm.us.NumberFormat));
                            } else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G2.P216:
                        case (int)RI_G2.P225:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            if (float.Parse(currentStr, MainForm.us.NumberFormat) < 10.0)
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G2.P229:
                        case (int)RI_G2.P231:
                        case (int)RI_G2.P232:
                        case (int)RI_G2.P234:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G2.P221:
                            // P221 keeps three decimal places, matching its scaling by 1000 on the
                            // way to the internal value.
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        default:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                case 2:
                    switch (ParaIndex) {
                        case (int)RI_G3.P302:
                        case (int)RI_G3.P304:
                        case (int)RI_G3.P306:
                        case (int)RI_G3.P308:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            if (float.Parse(currentStr, MainForm.us.NumberFormat) < 10.0)
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G3.P301:
                        case (int)RI_G3.P303:
                        case (int)RI_G3.P305:
                        case (int)RI_G3.P307:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            // The percentages P301, P303, P305 and P307 keep one decimal below
                            // 100, while 100 itself shows as "100".
                            if (float.Parse(currentStr, MainForm.us.NumberFormat) < 100)
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        default:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                case 3:
                    switch (ParaIndex) {
                        case (int)RI_G4.P404:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G4.P405:
                            // P405 keeps two decimal places, matching its scaling by 100 and the
                            // two-decimal Rated_PF entries.
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F2}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G4.P408:
                            // P408 shows no decimals from 100 up and one decimal below. The test
                            // is on the unrounded value.
                            if (float.Parse(currentStr, MainForm.us.NumberFormat) >= 100)
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                        case (int)RI_G4.P409:
                            // P409 and its maximum drop decimals from 1000 up; its minimum is left
                            // as stored.
                            if (float.Parse(currentStr, MainForm.us.NumberFormat) >= 1000)
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            else
                                currentStr = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(currentStr, MainForm.us.NumberFormat));

                            if (float.Parse(maxValue, MainForm.us.NumberFormat) >= 1000)
                                maxValue = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(maxValue, MainForm.us.NumberFormat));
                            else
                                maxValue = String.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(maxValue, MainForm.us.NumberFormat));
                            break;
                        default:
                            currentStr = String.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(currentStr, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                default:
                    break;
            }
            // The limits are written back even when only the current value was reformatted, so
            // unchanged strings are simply rewritten.
            WriteRangePara_Current_DV(GroupIndex, ParaIndex, currentStr);
            WriteRangePara_Max_DV(GroupIndex, ParaIndex, maxValue);
            WriteRangePara_Min_DV(GroupIndex, ParaIndex, minValue);
        }

        /// <summary>
        /// Handles an edit to one parameter. For a range parameter it formats the new value and
        /// pushes limits and values to dependent parameters; for a list parameter it reacts to the
        /// new selection. Several cases call ModifyParaSet again on what they changed so those
        /// parameters' dependents follow; P109 cascades through P110, P101, P102 and P409, and P409
        /// then sets P410.
        /// </summary>
        public override void ModifyParaSet(int GroupIndex, int ParaIndex, bool RangeParaType) {
            string buffer = "";
            if (RangeParaType) {
                // Formats first so buffer holds exactly what is stored, so a P101 entry of 45 is
                // passed on as "45.0".
                Convert_Edit_String(GroupIndex, ParaIndex);
                buffer = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
                switch (GroupIndex) {
                    case 0:
                        switch (ParaIndex) {
                            case (int)RI_G1.P101:
                                // P101 becomes the maximum for P102, P111 and P202 to P210, and
                                // each is lowered to it when above. For P101 = 40.0, a P203 of
                                // 45.0 becomes 40.0.
                                WriteRangePara_Max_DV(0, (int)RI_G1.P102, buffer);
                                WriteRangePara_Max_DV(0, (int)RI_G1.P111, buffer);
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat) > float.Parse(buffer, MainForm.us.NumberFormat)) {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P111, buffer);
                                }
                                for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                    WriteRangePara_Max_DV(1, i, buffer);
                                    if (float.Parse(ReadRangePara_Current_DV(1, i), MainForm.us.NumberFormat) > float.Parse(buffer, MainForm.us.NumberFormat)) {
                                        WriteRangePara_Current_DV(1, i, buffer);
                                    }
                                }
                                // Next, P111 and P202 to P208 get the mirrored minimum "-" +
                                // maximum and are raised when below it. P209 and P210 keep their
                                // non-negative minimum.
                                WriteRangePara_Min_DV(0, (int)RI_G1.P111, "-" + ReadRangePara_Max_DV(0, (int)RI_G1.P111));
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(0, (int)RI_G1.P111), MainForm.us.NumberFormat)) {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P111, ReadRangePara_Min_DV(0, (int)RI_G1.P111));
                                }
                                for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P208; i++) {
                                    WriteRangePara_Min_DV(1, i, "-" + ReadRangePara_Max_DV(1, i));
                                    if (float.Parse(ReadRangePara_Current_DV(1, i), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(1, i), MainForm.us.NumberFormat)) {
                                        WriteRangePara_Current_DV(1, i, ReadRangePara_Min_DV(1, i));
                                    }
                                }
                                break;
                            case (int)RI_G1.P102:
                                // P102 becomes the minimum of both P101 and P209.
                                WriteRangePara_Min_DV(0, (int)RI_G1.P101, buffer);
                                WriteRangePara_Min_DV(1, (int)RI_G2.P209, buffer);
                                //P209 can not be less than P102 unless it is 0
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P209), MainForm.us.NumberFormat) < float.Parse(buffer, MainForm.us.NumberFormat) &&
                                    float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P209), MainForm.us.NumberFormat) != 0) {
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P209, buffer);
                                }
                                break;
                            case (int)RI_G1.P107:
                                // P107 becomes P410's maximum. The recursive call reformats P410
                                // and forces it to 0 when P409 is 0.
                                WriteRangePara_Max_DV(3, (int)RI_G4.P410, buffer);
                                ModifyParaSet(3, (int)RI_G4.P410, true);
                                break;
                            case (int)RI_G1.P109:
                                // Setting P110 to "0" and re-running its case switches every speed
                                // parameter back to Hz before the new limits below are applied.
                                WriteRangePara_Current_DV(0, (int)RI_G1.P110, "0");
                                ModifyParaSet(0, (int)RI_G1.P110, true);
                                // P110's limits follow P109: the maximum is P109*60, capped at
                                // 60000, and the minimum is P109*6. For P109 = 50 that gives 300
                                // to 3000, and for 1000 it gives 6000 to 60000. buffer is a
                                // whole-number string because P109 gets Convert_Edit_String's F0
                                // format.
                                if (Convert.ToInt32(buffer) * 60 < 60000)
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(buffer) * 60));
                                else
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P110, "60000");
                                WriteRangePara_Min_DV(0, (int)RI_G1.P110, Convert.ToString(Convert.ToInt32(buffer) * 60 / 10));

                                // P101 is reset to P109, with a maximum of five times P109 but not
                                // above P109's own maximum. P109 = 50 with maximum 1000 gives 250,
                                // while P109 = 300 gives 1500, which is not below 1000, so 1000 is
                                // used. The recursive call then passes the new P101 limits to the
                                // dependent speeds.
                                WriteRangePara_Current_DV(0, (int)RI_G1.P101, buffer);
                                if (Convert.ToInt32(buffer) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(buffer) * 5));
                                else
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
                                ModifyParaSet(0, (int)RI_G1.P101, true);
                                // P102 returns to 0 and P111 takes P109's value, each formatted
                                // afterwards.
                                WriteRangePara_Current_DV(0, (int)RI_G1.P102, "0");
                                ModifyParaSet(0, (int)RI_G1.P102, true);
                                WriteRangePara_Current_DV(0, (int)RI_G1.P111, buffer);
                                Convert_Edit_String(0, (int)RI_G1.P111);
                                // P224's list follows the new P109 band, with ResetDefault false
                                // so its index is kept.
                                Set_CorrectP224ParaList(Convert.ToInt32(buffer), false);
                                //Write the P109 value as max of P409
                                WriteRangePara_Max_DV(3, (int)RI_G4.P409, buffer);
                                // P409 is lowered to its new maximum, P109, when it now exceeds
                                // it.
                                if (float.Parse(ReadRangePara_Current_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat) > float.Parse(buffer, MainForm.us.NumberFormat)) {
                                    WriteRangePara_Current_DV(3, (int)RI_G4.P409, buffer);
                                }
                                Convert_Edit_String(3, (int)RI_G4.P409);
                                // The recursive call recalculates P410 from the clamped P409.
                                ModifyParaSet(3, (int)RI_G4.P409, true);
                                break;
                            case (int)RI_G1.P110:
                                // P110 = 0 means Hz, and conversion happens only while P101 is
                                // still in rpm. P101's unit is the marker for every speed
                                // parameter, so they must always share one unit.
                                if (Convert.ToInt32(buffer) == 0) {
                                    if (RPM == ReadRangePara_Unit(0, (int)RI_G1.P101)) {
                                        Convert_rpm_Hz(0, (int)RI_G1.P101, PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P102, PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P111, PFactor);
                                        for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                            Convert_rpm_Hz(1, i, PFactor);
                                        }

                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P101, HZ);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P102, HZ);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P111, HZ);
                                        for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                            WriteRangePara_ParameterUnit(1, i, HZ);
                                        }
                                        Convert_Edit_String(0, (int)RI_G1.P101);
                                        Convert_Edit_String(0, (int)RI_G1.P102);
                                        Convert_Edit_String(0, (int)RI_G1.P111);
                                        for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                            Convert_Edit_String(1, i);
                                        }
                                    }
                                } else {
                                    int Sfactor = 0;
                                    // buffer_factor keeps the PFactor that produced the current
                                    // rpm values, and Get_S_P_Factor then recomputes PFactor from
                                    // the new P110.
                                    int buffer_factor = PFactor;
                                    Get_S_P_Factor(ref Sfactor);
                                    // Coming from Hz, the values convert straight to rpm with the
                                    // new PFactor, and their units are set to rpm.
                                    if (HZ == ReadRangePara_Unit(0, (int)RI_G1.P101)) {
                                        Convert_Hz_rpm(0, (int)RI_G1.P101, PFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P102, PFactor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P111, PFactor);
                                        for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                            Convert_Hz_rpm(1, i, PFactor);
                                        }
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P101, RPM);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P102, RPM);
                                        WriteRangePara_ParameterUnit(0, (int)RI_G1.P111, RPM);
                                        for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                            WriteRangePara_ParameterUnit(1, i, RPM);
                                        }
                                    } else {
                                        // Already in rpm: each value goes back to Hz with the old
                                        // factor and forward with the new one, for example with
                                        // PFactor moving from 2 to 3. Units stay rpm, and no
                                        // Convert_Edit_String pass runs on this path.
                                        Convert_rpm_Hz(0, (int)RI_G1.P101, buffer_factor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P101, PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P102, buffer_factor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P102, PFactor);
                                        Convert_rpm_Hz(0, (int)RI_G1.P111, buffer_factor);
                                        Convert_Hz_rpm(0, (int)RI_G1.P111, PFactor);
                                        for (int i = (int)RI_G2.P202; i <= (int)RI_G2.P210; i++) {
                                            Convert_rpm_Hz(1, i, buffer_factor);
                                            Convert_Hz_rpm(1, i, PFactor);
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        switch (ParaIndex) {
                            case (int)RI_G2.P212H:
                                // P212H's value becomes P212L's maximum, and P212L is lowered to
                                // it if above, so the L half does not exceed the H half after this
                                // edit.
                                WriteRangePara_Max_DV(1, (int)RI_G2.P212L, buffer);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P212L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, (int)RI_G2.P212L), MainForm.us.NumberFormat)) {
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P212L, ReadRangePara_Max_DV(1, (int)RI_G2.P212L));
                                }
                                break;
                            case (int)RI_G2.P214H:
                                WriteRangePara_Max_DV(1, (int)RI_G2.P214L, buffer);
                                if (float.Parse(ReadRangePara_Current_DV(1, (int)RI_G2.P214L), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, (int)RI_G2.P214L), MainForm.us.NumberFormat)) {
                                    WriteRangePara_Current_DV(1, (int)RI_G2.P214L, ReadRangePara_Max_DV(1, (int)RI_G2.P214L));
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 3:
                        switch (ParaIndex) {
                            case (int)RI_G4.P409://(P409 / P409-Max) * P410-Max
                                // P410 follows P409 in proportion: P409 / P409max * P410max,
                                // truncated. With P409 at 25.0, its maximum at 50.0 and P410's
                                // maximum at 230, this gives 115. P410's maximum must be a
                                // whole-number string for Convert.ToInt32; it comes from P107.
                                WriteRangePara_Current_DV(3, (int)RI_G4.P410,
                                    Convert.ToString((int)(Convert.ToDouble(buffer, MainForm.us.NumberFormat) / Convert.ToDouble(ReadRangePara_Max_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat) * Convert.ToInt32(ReadRangePara_Max_DV(3, (int)RI_G4.P410)))));
                                break;
                            case (int)RI_G4.P410:
                                // A zero P409 forces P410 to 0, overriding any value just entered
                                // for P410.
                                if (0.0 == Convert.ToDouble(ReadRangePara_Current_DV(3, (int)RI_G4.P409), MainForm.us.NumberFormat)) {
                                    WriteRangePara_Current_DV(3, (int)RI_G4.P410, "0");
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            } else {
                // For list parameters buffer is the selected text, not the index.
                buffer = ReadListPara_CurrentSelection(GroupIndex, ParaIndex);
                switch (GroupIndex) {
                    case 1:
                        switch (ParaIndex) {
                            case (int)LI_G2.P224:
                                // Each kHz text sets P109's maximum: 4 kHz gives 250, 8 kHz 500,
                                // 16 kHz 1000, 24 kHz 1500 and 32 kHz 2000. The texts must match
                                // the list entries exactly, including the space.
                                if ("4 kHz" == buffer)
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "250");
                                if ("8 kHz" == buffer)
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "500");
                                if ("16 kHz" == buffer)
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1000");
                                if ("24 kHz" == buffer)
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1500");
                                if ("32 kHz" == buffer)
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "2000");
                                // For "Auto" the list is scanned backwards from the second-last
                                // entry, skipping "Empty" placeholders. The first other entry
                                // decides, and only 16, 24 or 32 kHz change the maximum. A list
                                // whose highest real entry is 8 kHz leaves P109's maximum
                                // unchanged.
                                if ("Auto" == buffer) {
                                    string[] str = ReadListPara_ParameterList(1, (int)LI_G2.P224);
                                    for (int i = str.Length - 2; i >= 0; i--) {
                                        if (str[i] != "Empty") {
                                            switch (str[i]) {
                                                case "32 kHz":
                                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "2000");
                                                    break;
                                                case "24 kHz":
                                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1500");
                                                    break;
                                                case "16 kHz":
                                                    WriteRangePara_Max_DV(0, (int)RI_G1.P109, "1000");
                                                    break;
                                                default:
                                                    break;
                                            }
                                            break;
                                        }
                                    }
                                }
                                // P101's new maximum is computed in Hz: five times P109, capped by
                                // P109's maximum. If P101 is in rpm, it is converted to Hz,
                                // limited, and converted back with the same PFactor.
                                if (HZ != ReadRangePara_Unit(0, (int)RI_G1.P101)) {
                                    Convert_rpm_Hz(0, (int)RI_G1.P101, PFactor);
                                    if (Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5));
                                    else
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
                                    Convert_Hz_rpm(0, (int)RI_G1.P101, PFactor);
                                } else {
                                    if (Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, (int)RI_G1.P109)))
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)) * 5));
                                    else
                                        WriteRangePara_Max_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P109));
                                }

                                // If P101 now exceeds its maximum, it is lowered and re-run so
                                // P102, P111 and P202 to P210 follow. The final
                                // Convert_Edit_String formats P101 either way.
                                if (float.Parse(ReadRangePara_Current_DV(0, (int)RI_G1.P101), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(0, (int)RI_G1.P101), MainForm.us.NumberFormat)) {
                                    //Reset its value
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P101, ReadRangePara_Max_DV(0, (int)RI_G1.P101));
                                    ModifyParaSet(0, (int)RI_G1.P101, true);
                                }
                                Convert_Edit_String(0, (int)RI_G1.P101);
                                break;
                            case (int)LI_G2.P211:
                                // P211 index 4 or 6 sets P212H's maximum to 100, and index 5 sets
                                // it to 200; other selections keep the current maximum. P212H is
                                // then reset to 100 and re-run so P212L's maximum follows.
                                switch (ReadListPara_CurrentIndex(1, (int)LI_G2.P211)) {
                                    case 4:
                                    case 6:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P212H, "100");
                                        break;
                                    case 5:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P212H, "200");
                                        break;
                                    default:
                                        break;
                                }
                                WriteRangePara_Current_DV(1, (int)RI_G2.P212H, "100");
                                ModifyParaSet(1, (int)RI_G2.P212H, true);
                                break;
                            case (int)LI_G2.P213:
                                // P213 handles P214H and P214L in the same way.
                                switch (ReadListPara_CurrentIndex(1, (int)LI_G2.P213)) {
                                    case 4:
                                    case 6:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P214H, "100");
                                        break;
                                    case 5:
                                        WriteRangePara_Max_DV(1, (int)RI_G2.P214H, "200");
                                        break;
                                    default:
                                        break;
                                }
                                WriteRangePara_Current_DV(1, (int)RI_G2.P214H, "100");
                                ModifyParaSet(1, (int)RI_G2.P214H, true);
                                break;
                            case (int)LI_G2.P240:
                                // A new rating resets everything derived from it. Size and voltage
                                // are updated first because Set_CorrectP224ParaList reads them.
                                // P109 returns to its default, cascading through all speed limits,
                                // and P224's list is rebuilt with its index at the default. The
                                // P224 case is then re-run to set P109's maximum from the selected
                                // entry.
                                ParaSetSize = Get_SizeNO();
                                ParaSetVoltage = Get_Voltage();
                                WriteRangePara_Current_DV(0, (int)RI_G1.P109, ReadRangePara_Default_DV(0, (int)RI_G1.P109));
                                ModifyParaSet(0, (int)RI_G1.P109, true);
                                // correct P224
                                Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, (int)RI_G1.P109)), true);
                                //Reset the couple of paras
                                ModifyParaSet(1, (int)LI_G2.P224, false);

                                string strVoltage = Get_PowerRatingText();
                                // P107 is chosen by searching the rating text: "230" gives 230
                                // with maximum 250, and "575" gives 575 with maximum 600. Anything
                                // else gives 400 for kW or 460 for HP, with maximum 500. The
                                // recursive call then moves P410's maximum to the new P107.
                                if (-1 != strVoltage.IndexOf("230")) {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P107, "230");
                                    WriteRangePara_Default_DV(0, (int)RI_G1.P107, "230");
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P107, "250");
                                } else if (-1 != strVoltage.IndexOf("575")) {
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P107, "575");
                                    WriteRangePara_Default_DV(0, (int)RI_G1.P107, "575");
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P107, "600");
                                } else {
                                    string buf = (PowerUnit == "kW") ? "400" : "460";
                                    WriteRangePara_Current_DV(0, (int)RI_G1.P107, buf);
                                    WriteRangePara_Default_DV(0, (int)RI_G1.P107, buf);
                                    WriteRangePara_Max_DV(0, (int)RI_G1.P107, "500");
                                }
                                ModifyParaSet(0, (int)RI_G1.P107, true);

                                // P108's limits, value and default come from the RatingData row at
                                // the new P240 index. Index 1 gives 4.3 as maximum, current and
                                // default, and 0.8 as minimum.
                                WriteRangePara_Max_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);
                                WriteRangePara_Min_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][1]);
                                WriteRangePara_Current_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);//Current==>Default
                                WriteRangePara_Default_DV(0, (int)RI_G1.P108, RatingData[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)][0]);

                                // P405's default and current value both come from Rated_PF at the
                                // same index, for example 0.75 for index 1.
                                WriteRangePara_Default_DV(3, (int)RI_G4.P405, Rated_PF[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)]);
                                WriteRangePara_Current_DV(3, (int)RI_G4.P405, Rated_PF[ReadListPara_CurrentIndex(1, (int)LI_G2.P240)]);
                                //Current==>Default
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets Sfactor by P109 band: 60 up to 100, 30 up to 200 and 15 above, so P109 = 50 gives
        /// 60 and 400 gives 15. Unless P110 is "0", PFactor becomes the largest p from 1 to 10 with
        /// P110 &lt;= P109*60/p in integer division. With P110 at "0", PFactor keeps its previous
        /// value. Both strings must be whole numbers for Convert.ToInt32.
        /// </summary>
        public override void Get_S_P_Factor(ref int Sfactor) {
            //Sfactor and P
            string RatedFrequency = ReadRangePara_Current_DV(0, (int)RI_G1.P109);
            string RatedSpeed = ReadRangePara_Current_DV(0, (int)RI_G1.P110);
            if (Convert.ToInt32(RatedFrequency) <= 100)
                Sfactor = 60;
            else if (Convert.ToInt32(RatedFrequency) <= 200)
                Sfactor = 30;
            else
                Sfactor = 15;

            if ("0" != RatedSpeed) {
                PFactor = 1;
                // ++PFactor tests 2, 3 and so on in turn. The loop leaves at the first p that
                // fails, or at 11, and the decrement steps back to the last passing p. For P109 50
                // and P110 1450, p = 2 passes (1450 <= 1500), p = 3 fails (1450 <= 1000 is false),
                // so PFactor ends at 2.
                while (Convert.ToInt32(RatedSpeed) <= Convert.ToInt32(RatedFrequency) * 60 / (++PFactor)) {
                    if (11 == PFactor)
                        break;
                }
                PFactor--;
            }
        }

        /// <summary>
        /// Accepts a value inside [min, max] inclusive. Outside that range, exactly 0 is still
        /// accepted for P1-07, P1-10, P2-09 and P4-05, using one-based group numbers. That allows
        /// P110's default of 0 below its minimum, and P209 being either 0 or at least P102. Strings
        /// that fail to parse throw rather than return false.
        /// </summary>
        public override bool Check_InputValueRange(string currentValue, string maxValue, string minValue, int groupNO, int paraNO) {
            if ((double.Parse(currentValue, MainForm.us.NumberFormat) > double.Parse(maxValue, MainForm.us.NumberFormat)) || (double.Parse(currentValue, MainForm.us.NumberFormat) < double.Parse(minValue, MainForm.us.NumberFormat))) {
                if (1 == groupNO) {
                    if (10 == paraNO || 7 == paraNO) {
                        if (0f == float.Parse(currentValue, MainForm.us.NumberFormat))
                            return true;
                    }
                }
                if (2 == groupNO) {
                    if (9 == paraNO) {
                        if (0.0f == float.Parse(currentValue, MainForm.us.NumberFormat))
                            return true;
                    }
                }
                if (4 == groupNO) {
                    if (5 == paraNO) {
                        if (0.0f == float.Parse(currentValue, MainForm.us.NumberFormat))
                            return true;
                    }
                }
                return false;
            } else
                return true;
        }

        /// <summary>
        /// Decodes here only a successful reply to command index 6; any other command, or an error
        /// reply, goes to the base decoder. The reply is read as consecutive hex-digit groups from
        /// Reply_ValueStartIndex, with widths 4, 4, 4, 2, 2 and 2. Each group becomes one int,
        /// signed 16-bit where Transfer2Signed is set and unsigned otherwise.
        /// </summary>
        public override int[] DecodeReply(SerialCommunication.CmdStructure[] CmdsStructures, string Reply, int Cmd_Index, int GroupNO, int ParaNO, bool ErrorInfo) {
            if ((false == ErrorInfo) && (6 == Cmd_Index)) {
                // Num_Value must be at least 6 because six widths are written below. Values beyond
                // the sixth keep width 0 and decode to 0 without consuming characters.
                int Num_Value = CmdsStructures[Cmd_Index].Reply_ValueNumber;
                int[] VersionFour = new int[Num_Value];
                bool[] Transfer2Signed = new bool[Num_Value];
                int[] Value = new int[Num_Value];
                int StartIndex = CmdsStructures[Cmd_Index].Reply_ValueStartIndex;
                for (int i = 0; i < Num_Value; i++)//Initialize
                    Transfer2Signed[i] = false;

                VersionFour[0] = 4;// Addr
                VersionFour[1] = 4;// IV
                VersionFour[2] = 4;// DV
                VersionFour[3] = 2;// Unit
                VersionFour[4] = 2;// U-WriteEnable
                VersionFour[5] = 2;// U-ReadOnly
                // Group 1 parameter 11 and group 2 parameters 2 to 8 and 32 mark the first three
                // values signed. These numbers match P111, P202 to P208 and P232, the parameters
                // initialized with negative minimums. Group 0 and group 7 cases mark single
                // values.
                switch (GroupNO) {
                    case 0:
                        switch (ParaNO) {
                            case 1:
                            case 3:
                            case 4:
                            case 14:
                            case 15:
                                Transfer2Signed[0] = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        if (11 == ParaNO) {
                            Transfer2Signed[0] = true;
                            Transfer2Signed[1] = true;
                            Transfer2Signed[2] = true;
                        }
                        break;
                    case 2:
                        switch (ParaNO) {
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 32:
                                Transfer2Signed[0] = true;
                                Transfer2Signed[1] = true;
                                Transfer2Signed[2] = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    case 7:
                        switch (ParaNO) {
                            case 3:
                            case 5:
                            case 6:
                                Transfer2Signed[1] = true;
                                break;
                            case 4:
                            case 7:
                                Transfer2Signed[0] = true;
                                Transfer2Signed[1] = true;
                                break;
                            case 10:
                            case 12:
                                Transfer2Signed[0] = true;
                                break;
                        }
                        break;
                    default:
                        break;
                }
                //Decode the reply
                for (int i = 0; i < Num_Value; i++) {
                    if (true == Transfer2Signed[i]) {
                        short buffer = 0;
                        for (int j = 0; j < VersionFour[i]; j++) {
                            // Each digit maps '0' to '9' onto 0 to 9 and 'A' to 'F' onto 10 to 15,
                            // shifted into place with the most significant digit first. In the
                            // signed branch each term is cast to short, so "FFF6" sums -4096 +
                            // 3840 + 240 + 6 = -10, while the unsigned branch gives 65526.
                            // Two-digit fields never reach the sign bit.
                            buffer += (short)((Reply[StartIndex] >= 'A') ? (Reply[StartIndex] - 65 + 10) << 4 * (VersionFour[i] - j - 1) : ((Reply[StartIndex]) - 48) << 4 * (VersionFour[i] - j - 1));
                            StartIndex++;
                        }
                        Value[i] = (int)buffer;//Integer is 32 bit.
                    } else {
                        ushort buffer = 0;
                        for (int j = 0; j < VersionFour[i]; j++) {
                            buffer += (ushort)((Reply[StartIndex] >= 'A') ? (Reply[StartIndex] - 65 + 10) << 4 * (VersionFour[i] - j - 1) : ((Reply[StartIndex]) - 48) << 4 * (VersionFour[i] - j - 1));
                            StartIndex++;
                        }
                        Value[i] = (int)buffer;//Integer is 32 bit.
                    }
                }
                return Value;
            } else {
                return base.DecodeReply(CmdsStructures, Reply, Cmd_Index, GroupNO, ParaNO, ErrorInfo);
            }
        }

        /// <summary>
        /// Builds a two-character parameter address as '0' + GroupNO followed by '0' + ParaNO.
        /// Numbers above 9 continue past '9' in character codes, so group 2 parameter 27 gives
        /// "2K". The trip-log entries 131 to 134 and the L halves 121 and 141 have no address of
        /// their own and return null.
        /// </summary>
        public override string Get_CmdYContents(int GroupNO, int ParaNO) {
            string CmdContents = null;
            switch (GroupNO) {
                case 1:
                    switch (ParaNO) {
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
                    switch (ParaNO) {
                        case 121:
                        case 141:
                            return null;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Appending a char to the null string yields a one-character string, so no initial
            // empty string is needed.
            CmdContents += System.Convert.ToChar((int)('0') + GroupNO);
            CmdContents += System.Convert.ToChar((int)('0') + ParaNO);
            return CmdContents;
        }

        #region IDisposable Members

        /// <summary>
        /// Has an empty body; the class releases nothing when disposed.
        /// </summary>
        public void Dispose() {
        }

        #endregion
    }
}
