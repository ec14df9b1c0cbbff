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

        private enum RI_G2
        {
            P201 = 0,
            P202 = 1,
            P203 = 2,
            P204 = 3,
            P205 = 4,
            P206 = 5,
            P214L = 22,
            P207 = 6,
            P208 = 7,
            P209 = 8,
            P210 = 9,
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

        private enum LI_G4
        {
            P401 = 0,
            P402,
            P406
        };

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
        public ParaDoc_ODPCDrive()
        {
            #region Initialize the Parameter Description
            Initialize_NecessaryVariables();
            #endregion
        }
        public ParaDoc_ODPCDrive(string language, string powerUnit)
            : base(language, powerUnit)
        {
            #region Initialize the Parameter Description
            Initialize_NecessaryVariables();
            #endregion

            #region 2000-Initialize the Parameter Set Structure
            Initialize_ParaSet();
            //The following two call must not be changed
            Load_LanguageDescription();
            Initialize_Group0();

            #endregion
        }
        #endregion

        #region Method Redefinition
        public override bool Judge_ChangeDrivePara(bool ParaType_Range, int GroupIndex, int ParaIndex)
        {
            //DI Range
            if (ParaType_Range == false && GroupIndex == 1 && ParaIndex == 17)
                return false;
            return true;
        }
        public override bool Judge_AddressParameter(int GroupNO, int ParaNO)
        {
            if (GroupNO == 2 && ParaNO == 27)
                return true;
            return false;
        }

        public override void Convert_RangePara_DV_IV(int GroupIndex, int ParaIndex)
        {
            int Sfactor = 0;
            Get_S_P_Factor(ref Sfactor);
            switch (GroupIndex)
            {
                case 0:
                    switch (ParaIndex)
                    {
                        case 0:
                        case 1:
                        case 8:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                (Convert.ToInt32(RangeParameters[0][7].CurrentValue) == 0) ?
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor :
                            double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor * PFactor / 60);
                            break;
                        case 2:
                        case 3:
                        case 5:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;

                case 1:
                    switch (ParaIndex)
                    {
                        case 22:
                        case 23:
                            break;
                        //rpm
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                 (Convert.ToInt32(RangeParameters[0][7].CurrentValue) == 0) ?
                                 double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor :
                                 double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * Sfactor * PFactor / 60);
                            break;
                        //100 = 10.0s
                        case 12:
                        case 15:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 10);
                            break;
                        //1000 = 1.000
                        case 14:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000);
                            break;
                        case 11://P214H
                            RangeParameters[1][11].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][22].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][22].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][11].CurrentValue);
                            break;
                        case 10://P212H
                            RangeParameters[1][10].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[1][23].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][23].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][10].CurrentValue);
                            break;
                        default:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = Convert.ToInt32(RangeParameters[GroupIndex][ParaIndex].CurrentValue);
                            break;
                    }
                    break;

                case 3:
                    switch (ParaIndex)
                    {
                        case 1:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 1000);
                            break;
                        case 2:
                            RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = (int)(
                                double.Parse(RangeParameters[GroupIndex][ParaIndex].CurrentValue, MainForm.us.NumberFormat) * 100);
                            break;
                        case 4:
                        case 5:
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

        public override void ModifySpecial_WritePara(int GroupNO, ref int ParaNO, ref short InternalValue)
        {
            if (GroupNO == 2)
            {
                if (ParaNO == 12 || ParaNO == 121)
                {
                    ParaNO = 12;
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][23].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][23].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][10].CurrentValue));
                }
                else if (ParaNO == 14 || ParaNO == 141)
                {
                    ParaNO = 14;
                    InternalValue = (short)(Convert.ToInt32(RangeParameters[1][22].CurrentValue) / 16 * 0x1000 + Convert.ToInt32(RangeParameters[1][22].CurrentValue) % 16 * 0x100 + Convert.ToInt32(RangeParameters[1][11].CurrentValue));
                }
            }
        }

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

        public override string Read_P110_Current()
        {
            return RangeParameters[0][7].CurrentValue;
        }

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
            if ("0" == RangeParameters[0][7].CurrentValue)
            {
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = HZ;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue * 10 / Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue * 10 / Sfactor;
                RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue * 10 / Sfactor;
                Convert_Range_IV_DV_Normal(GroupIndex, ParaIndex);

            }
            else
            {
                RangeParameters[GroupIndex][ParaIndex].ParameterUnit = RPM;
                rpmHzValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_CurrentValue / PFactor * (60 / Sfactor);
                RangeParameters[GroupIndex][ParaIndex].CurrentValue = Convert.ToString((rpmHzValue > 60 * 1000) ? 60 * 1000 : rpmHzValue);
                rpmHzValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MaxValue / PFactor * (60 / Sfactor);
                RangeParameters[GroupIndex][ParaIndex].MaxValue = Convert.ToString((rpmHzValue > 60 * 1000) ? 60 * 1000 : rpmHzValue);
                rpmHzValue = RangeParameters[GroupIndex][ParaIndex].InternalValue_MinValue / PFactor * (60 / Sfactor);
                RangeParameters[GroupIndex][ParaIndex].MinValue = Convert.ToString((rpmHzValue > 60 * 1000) ? 60 * 1000 : rpmHzValue);
                RangeParameters[GroupIndex][ParaIndex].DefaultValue = Convert.ToString((int)(float.Parse(RangeParameters[GroupIndex][ParaIndex].DefaultValue, MainForm.us.NumberFormat) * 60 / PFactor));
            }
        }
        public override void WriteParaSet_ConvertInternalValue()
        {
            //get the size & voltage level form group3
            PowerRating powerRating = new PowerRating();
            SerialCommunication.Get_PowerRating(this.ListParameters[1][17].Decimal, this.ListParameters[1][17].Boundary, this.ListParameters[1][17].InternalValue_CurrentValue,
                ListParameters[1][17].DisplaySymbol, ref powerRating);
            this.PowerUnit = powerRating.PowerUnit;
            this.ParaSetVoltage = powerRating.Voltage;
            this.ParaSetSize = powerRating.Size;
            int Sfactor = 0;
			 if(PowerUnit == "kW"){
				if(RangeParameters[0][6].DefaultValue != "50"){
					RangeParameters[0][6].DefaultValue = "50";
				}				
			}else{
				if(RangeParameters[0][6].DefaultValue != "60"){
					RangeParameters[0][6].DefaultValue = "60";
				}
			}	
				
				
            Convert_Range_IV_DV_Normal(0, 6);
            Convert_Range_IV_DV_Normal(0, 7);
            Get_S_P_Factor(ref Sfactor);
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
                                case 121:
                                case 141:
                                    break;
                                case 14:
                                    int P214L = RangeParameters[1][11].InternalValue_CurrentValue;
                                    int P214L_High = P214L / 0x1000 * 16 + P214L % 0x1000 / 0x100;
                                    int P214L_IV = P214L % 0x1000 % 0x100;
                                    RangeParameters[1][11].CurrentValue = P214L_IV.ToString();
                                    RangeParameters[1][22].CurrentValue = P214L_High.ToString();
                                    RangeParameters[1][11].MaxValue = RangeParameters[1][11].InternalValue_MaxValue.ToString();
                                    RangeParameters[1][11].MinValue = RangeParameters[1][11].InternalValue_MinValue.ToString();
                                    RangeParameters[1][22].MaxValue = RangeParameters[1][11].CurrentValue;
                                    break;
                                case 12:
                                    int P212L = RangeParameters[1][10].InternalValue_CurrentValue;
                                    int P212L_High = P212L / 0x1000 * 16 + P212L % 0x1000 / 0x100;
                                    int P212L_IV = P212L % 0x1000 % 0x100;
                                    RangeParameters[1][10].CurrentValue = P212L_IV.ToString();
                                    RangeParameters[1][23].CurrentValue = P212L_High.ToString();
                                    RangeParameters[1][10].MaxValue = RangeParameters[1][10].InternalValue_MaxValue.ToString();
                                    RangeParameters[1][10].MinValue = RangeParameters[1][10].InternalValue_MinValue.ToString();
                                    RangeParameters[1][23].MaxValue = RangeParameters[1][10].CurrentValue;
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
                for (int j = 0; j < ListParameters[i].Length; j++)
                {
                    switch (ListParameters[i][j].GroupNO)
                    {
                        case 1:
                            switch (ListParameters[i][j].ParaNO)
                            {
                                case 13:
                                    break;
                                case 134:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][3].InternalValue_CurrentValue / 0x1000;
                                    break;
                                case 133:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][3].InternalValue_CurrentValue % 0x1000 / 0x100;
                                    break;
                                case 132:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][3].InternalValue_CurrentValue % 0x1000 % 0x100 / 0x10;
                                    break;
                                case 131:
                                    (ListParameters[i][j]).CurrentIndex = ListParameters[0][3].InternalValue_CurrentValue % 0x1000 % 0x100 % 0x10;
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
                                    this.Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, 6)), false);
                                    break;
                                case 39:
                                    if (DISPLAYSYMBOL_HOUR==ListParameters[i][j].DisplaySymbol)//P2-39
                                    {
                                       ListParameters[i][j].ParameterList[0] = ListParameters[i][j].InternalValue_CurrentValue + "hours";
                                    }
                                    else
                                    {
                                       int[] currentValues = new int[4];
                                       currentValues[0] = ListParameters[i][j].InternalValue_CurrentValue / 0x1000;
                                       currentValues[1] = ListParameters[i][j].InternalValue_CurrentValue % 0x1000 / 0x100;
                                       currentValues[2] = ListParameters[i][j].InternalValue_CurrentValue % 0x1000 % 0x100 / 0x10;
                                       currentValues[3] = ListParameters[i][j].InternalValue_CurrentValue % 0x1000 % 0x100 % 0x10;
                                       ListParameters[i][j].ParameterList[0] = Convert.ToString(currentValues[0] * 16 + currentValues[1]) + " hours " + Convert.ToString(currentValues[2]*16 + currentValues[3]) + " minutes";
                                    }
                                    break;
                                case 40:
								    ListParameters[1][17].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
                                    string currentValue = "Size" + powerRating.Size.ToString() + " " + powerRating.PowerValue + powerRating.PowerUnit + " " + powerRating.Voltage + " 3 phase output";
                                    for (int k = 0; k < (ListParameters[1][17].ParameterList).Length; k++)
                                    {
                                        if (currentValue == ListParameters[1][17].ParameterList[k])
                                        {
                                            ListParameters[1][17].CurrentIndex = k;
                                            WriteRangePara_Default_DV(0, 5, RatingData[k][0]);
                                            WriteRangePara_Default_DV(0, 4, powerRating.Voltage.Replace("V", ""));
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

            if (ParaFileVersion <= 200)//V1.04
            {
                if (group5_6_Valid)
                {
                    if (RangeParameters[3][2].MinValue != "0.50")
                    {
                        int currentPara5_04_IV = this.ReadExtraPara_IV(0, 4);
                        int currentValue = (int)(double.Parse(RangeParameters[3][2].CurrentValue, MainForm.us.NumberFormat) * 1000);
                        RangeParameters[3][2].DefaultValue = "0.85";
                        RangeParameters[3][2].MaxValue = "0.99";
                        RangeParameters[3][2].MinValue = "0.50";
                        RangeParameters[3][2].CurrentValue = "0." + Convert.ToString(currentPara5_04_IV);
                        //solve conflict between new and old setting
                        currentPara5_04_IV = this.ReadExtraPara_IV(0, 5);
                        this.WriteExtraPara_IV(currentPara5_04_IV, 0, 4);
                        this.WriteExtraPara_IV(currentValue, 0, 5);
                        //to same factor as group2-02
                        currentPara5_04_IV = this.ReadExtraPara_IV(0, 2);
                        currentPara5_04_IV = currentPara5_04_IV * 10;
                        this.WriteExtraPara_IV(currentPara5_04_IV, 0, 2);
                    }
                    RangeParameters[3][2].ParameterUnit = null;
                }
                else
                {
                    RangeParameters[3][2].DefaultValue = "0.85";
                    RangeParameters[3][2].MaxValue = "0.99";
                    RangeParameters[3][2].MinValue = "0.50";
                    RangeParameters[3][2].CurrentValue = "0.85";

                    RangeParameters[3][2].ParameterUnit = null;
                }
            }
            this.ParaSetSize = Get_SizeNO();
            this.ParaSetVoltage = Get_Voltage();

            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, 6)), false);
            #endregion
        }

        protected override void Read_ParaSet_File()
        {
            base.Read_ParaSet_File();

            //Version 1.04
            if (ParaFileVersion <= 200)
            {
#region add a 0 behind of 1.0 for P1-09 and  P2-19
                string maxvalue = this.RangeParameters[1][18].MinValue;
                if (!maxvalue.EndsWith(".0"))
                {
                    RangeParameters[1][18].DefaultValue += ".0";
                    RangeParameters[1][18].MaxValue += ".0";
                    RangeParameters[1][18].MinValue += ".0";
                    RangeParameters[1][18].CurrentValue += ".0";
                    RangeParameters[1][20].DefaultValue += ".0";
                    RangeParameters[1][20].MaxValue += ".0";
                    RangeParameters[1][20].MinValue += ".0";
                    RangeParameters[1][20].CurrentValue += ".0";
                }
#endregion

            }

            //version 1.04
            if (ParaFileVersion < 200)
            {
                int CurrentIndex_Option = ListParameters[1][17].CurrentIndex;
                string PowerRating_Option = ParaDoc_Drive.PowerRatingList_kW_V104[CurrentIndex_Option];
                for (int i = 0; i < PowerRatingList_kW.Length; i++)
                {
                    if (PowerRating_Option == PowerRatingList_kW[i])
                    {
                        ListParameters[1][17].CurrentIndex = i;
                    }
                }
            }
        }
        public override bool Judge_PowerRatingCompatible(string FoundPowerRating)
        {
            if (FoundPowerRating == ListParameters[1][17].ParameterList[ListParameters[1][17].CurrentIndex])
                return true;
            return false;
        }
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
        public override int Get_AddressParaValue()
        {
            return Convert.ToInt32(this.RangeParameters[1][16].CurrentValue);
        }
        private void Initialize_NecessaryVariables()
        {
            ParaDoc_Drive.NUMBER_RANGEPARAS = new int[] { 10, 24, 0, 7 };
            ParaDoc_Drive.NUMBER_LISTPARAS = new int[] { 8, 18, 10, 3 };
            ParaDoc_Drive.NUMBER_PARAS = new int[] { NUMBER_RANGEPARAS[0] + NUMBER_LISTPARAS[0], NUMBER_RANGEPARAS[1] + NUMBER_LISTPARAS[1], NUMBER_RANGEPARAS[2] + NUMBER_LISTPARAS[2], NUMBER_RANGEPARAS[3] + NUMBER_LISTPARAS[3] };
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

            for (int i = 0; i < this.ShortDescription_Current.Length; i++)
            {
                ShortDescription_Current[i] = new string[ParaDoc_Drive.NUMBER_PARAS[i]];
            }
            for (int i = 0; i < this.LongDescription_Current.Length; i++)
            {
                LongDescription_Current[i] = new string[ParaDoc_Drive.NUMBER_PARAS[i]];
            }

            for (int i = 0; i < this.RangeParameters.Length; i++)
            {
                RangeParameters[i] = new ParaDoc_Drive.RangeParameter[ParaDoc_Drive.NUMBER_RANGEPARAS[i]];
            }
            for (int i = 0; i < this.ListParameters.Length; i++)
            {
                ListParameters[i] = new ParaDoc_Drive.ListParameter[ParaDoc_Drive.NUMBER_LISTPARAS[i]];
            }
            Para_Reserved[0] = new int[] { 6 };
            Para_Reserved[1] = new int[] { -1 };
            Para_Reserved[2] = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            Para_Reserved[3] = new int[] { -1 };
        }

        private void Set_CorrectP224ParaList(int p109Value, bool ResetDefault)
        {
            if ((this.ParaSetSize == 1 || this.ParaSetSize == 2) && ParaSetVoltage == VOLTAGE_230)
            {
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, 8, P224List_S1_S2_230[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, 8, P224List_S1_S2_230[1]);
                else if (p109Value <= 1000)
                    this.WriteListPara_ParameterList(1, 8, P224List_S1_S2_230[2]);
                else if (p109Value <= 1500)
                    this.WriteListPara_ParameterList(1, 8, P224List_S1_S2_230[3]);
                else
                    this.WriteListPara_ParameterList(1, 8, P224List_S1_S2_230[4]);
                this.WriteListPara_DefaultIndex(1, 8, P224_DefaultIndex[0]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, 8, P224_DefaultIndex[0]);
            }
            else if (this.ParaSetSize == 2 && (ParaSetVoltage == VOLTAGE_400 || ParaSetVoltage == VOLTAGE_460))
            {
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, 8, P224List_S2_400[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, 8, P224List_S2_400[1]);
                else if (p109Value <= 1000)
                    this.WriteListPara_ParameterList(1, 8, P224List_S2_400[2]);
                else if (p109Value <= 1500)
                    this.WriteListPara_ParameterList(1, 8, P224List_S2_400[3]);
                else
                    this.WriteListPara_ParameterList(1, 8, P224List_S2_400[4]);
                this.WriteListPara_DefaultIndex(1, 8, P224_DefaultIndex[1]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, 8, P224_DefaultIndex[1]);
            }
            else if (this.ParaSetSize == 3 || this.ParaSetSize == 4)
            {
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, 8, P224List_S34[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, 8, P224List_S34[1]);
                else if (p109Value <= 1000)
                    this.WriteListPara_ParameterList(1, 8, P224List_S34[2]);
                else
                    this.WriteListPara_ParameterList(1, 8, P224List_S34[3]);
                this.WriteListPara_DefaultIndex(1, 8, P224_DefaultIndex[2]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, 8, P224_DefaultIndex[2]);
            }
            else if (this.ParaSetSize == 5 || this.ParaSetSize == 6)
            {
                if (p109Value <= 250)
                    this.WriteListPara_ParameterList(1, 8, P224List_S56[0]);
                else if (p109Value <= 500)
                    this.WriteListPara_ParameterList(1, 8, P224List_S56[1]);
                else
                    this.WriteListPara_ParameterList(1, 8, P224List_S56[2]);
                this.WriteListPara_DefaultIndex(1, 8, P224_DefaultIndex[3]);
                if (ResetDefault)
                    this.WriteListPara_CurrentIndex(1, 8, P224_DefaultIndex[3]);
            }
        }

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
                    language = LANGUAGEDEFAULT;
                    this.Load_LanguageDescription();
                    MessageBox.Show(e.Message + "\nLoad language description file failed. Default language description will be loaded.", "LORBEVEL DriveManager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MainForm.Configurations.Language = language;
                }
            }
            for (int i = 0; i < 31; i++)
                this.Group0Parameters[i].Description = this.ReadGroup0ShortDescription(i);
        }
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

            for (int i = 0; i < NUMBER_GROUPS; i++)
                for (int j = 0; j < RangeParameters[i].Length; j++)
                    RangeParameters[i][j].CurrentValue = RangeParameters[i][j].DefaultValue;
        }
        private void Initialize_RangeParas_G1()
        {
            RangeParameters[0][0].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][0].MaxValue = (PowerUnit == "kW") ? "250.0" : "300.0";
            RangeParameters[0][0].MinValue = "0.0";
            RangeParameters[0][0].ParameterUnit = HZ;
            RangeParameters[0][0].GroupNO = 1;
            RangeParameters[0][0].ParaNO = 1;

            RangeParameters[0][1].DefaultValue = "0.0";
            RangeParameters[0][1].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][1].MinValue = "0.0";
            RangeParameters[0][1].ParameterUnit = HZ;
            RangeParameters[0][1].GroupNO = 1;
            RangeParameters[0][1].ParaNO = 2;

            RangeParameters[0][2].DefaultValue = "5.0";
            RangeParameters[0][2].MaxValue = "3000";
            RangeParameters[0][2].MinValue = "0.0";
            RangeParameters[0][2].ParameterUnit = "s";
            RangeParameters[0][2].GroupNO = 1;
            RangeParameters[0][2].ParaNO = 3;

            RangeParameters[0][3].DefaultValue = "5.0";
            RangeParameters[0][3].MaxValue = "3000";
            RangeParameters[0][3].MinValue = "0.0";
            RangeParameters[0][3].ParameterUnit = "s";
            RangeParameters[0][3].GroupNO = 1;
            RangeParameters[0][3].ParaNO = 4;

            RangeParameters[0][4].DefaultValue = "230";
            RangeParameters[0][4].MaxValue = "250";
            RangeParameters[0][4].MinValue = "20";
            RangeParameters[0][4].ParameterUnit = "V";
            RangeParameters[0][4].GroupNO = 1;
            RangeParameters[0][4].ParaNO = 7;

            RangeParameters[0][5].DefaultValue = "4.3";
            RangeParameters[0][5].MaxValue = "4.3";
            RangeParameters[0][5].MinValue = "0.8";
            RangeParameters[0][5].ParameterUnit = "A";
            RangeParameters[0][5].GroupNO = 1;
            RangeParameters[0][5].ParaNO = 8;

            RangeParameters[0][6].DefaultValue = (PowerUnit == "kW") ? "50" : "60";
            RangeParameters[0][6].MaxValue = "1000";
            RangeParameters[0][6].MinValue = "25";
            RangeParameters[0][6].ParameterUnit = HZ;
            RangeParameters[0][6].GroupNO = 1;
            RangeParameters[0][6].ParaNO = 9;

            RangeParameters[0][7].DefaultValue = "0";
            RangeParameters[0][7].MaxValue = "3000";
            RangeParameters[0][7].MinValue = "375";
            RangeParameters[0][7].ParameterUnit = RPM;
            RangeParameters[0][7].GroupNO = 1;
            RangeParameters[0][7].ParaNO = 10;

            RangeParameters[0][8].DefaultValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][8].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[0][8].MinValue = "-" + RangeParameters[0][8].MaxValue;
            RangeParameters[0][8].ParameterUnit = HZ;
            RangeParameters[0][8].GroupNO = 1;
            RangeParameters[0][8].ParaNO = 11;

            RangeParameters[0][9].DefaultValue = "0";
            RangeParameters[0][9].MaxValue = "30000";
            RangeParameters[0][9].MinValue = "0";
            RangeParameters[0][9].ParameterUnit = null;
            RangeParameters[0][9].GroupNO = 1;
            RangeParameters[0][9].ParaNO = 14;
        }

        private void Initialize_RangeParas_G2()
        {
            RangeParameters[1][0].DefaultValue = "0";
            RangeParameters[1][0].MaxValue = "22";
            RangeParameters[1][0].MinValue = "0";
            RangeParameters[1][0].ParameterUnit = null;
            RangeParameters[1][0].GroupNO = 2;
            RangeParameters[1][0].ParaNO = 1;

            RangeParameters[1][1].DefaultValue = "0.0";
            RangeParameters[1][1].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][1].MinValue = "-" + RangeParameters[1][1].MaxValue;
            RangeParameters[1][1].ParameterUnit = HZ;
            RangeParameters[1][1].GroupNO = 2;
            RangeParameters[1][1].ParaNO = 2;

            RangeParameters[1][2].DefaultValue = "0.0";
            RangeParameters[1][2].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][2].MinValue = "-" + RangeParameters[1][2].MaxValue;
            RangeParameters[1][2].ParameterUnit = HZ;
            RangeParameters[1][2].GroupNO = 2;
            RangeParameters[1][2].ParaNO = 3;

            RangeParameters[1][3].DefaultValue = "0.0";
            RangeParameters[1][3].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][3].MinValue = "-" + RangeParameters[1][3].MaxValue;
            RangeParameters[1][3].ParameterUnit = HZ;
            RangeParameters[1][3].GroupNO = 2;
            RangeParameters[1][3].ParaNO = 4;

            RangeParameters[1][4].DefaultValue = "0.0";
            RangeParameters[1][4].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][4].MinValue = "-" + RangeParameters[1][4].MaxValue;
            RangeParameters[1][4].ParameterUnit = HZ;
            RangeParameters[1][4].GroupNO = 2;
            RangeParameters[1][4].ParaNO = 5;

            RangeParameters[1][5].DefaultValue = "0.0";
            RangeParameters[1][5].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][5].MinValue = "-" + RangeParameters[1][5].MaxValue;
            RangeParameters[1][5].ParameterUnit = HZ;
            RangeParameters[1][5].GroupNO = 2;
            RangeParameters[1][5].ParaNO = 6;

            RangeParameters[1][6].DefaultValue = "0.0";
            RangeParameters[1][6].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][6].MinValue = "-" + RangeParameters[1][6].MaxValue;
            RangeParameters[1][6].ParameterUnit = HZ;
            RangeParameters[1][6].GroupNO = 2;
            RangeParameters[1][6].ParaNO = 7;

            RangeParameters[1][7].DefaultValue = "0.0";
            RangeParameters[1][7].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][7].MinValue = "-" + RangeParameters[1][7].MaxValue;
            RangeParameters[1][7].ParameterUnit = HZ;
            RangeParameters[1][7].GroupNO = 2;
            RangeParameters[1][7].ParaNO = 8;

            RangeParameters[1][8].DefaultValue = "0.0";
            RangeParameters[1][8].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][8].MinValue = "0.0";
            RangeParameters[1][8].ParameterUnit = HZ;
            RangeParameters[1][8].GroupNO = 2;
            RangeParameters[1][8].ParaNO = 9;

            RangeParameters[1][9].DefaultValue = "0.0";
            RangeParameters[1][9].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[1][9].MinValue = "0.0";
            RangeParameters[1][9].ParameterUnit = HZ;
            RangeParameters[1][9].GroupNO = 2;
            RangeParameters[1][9].ParaNO = 10;

            RangeParameters[1][10].DefaultValue = "100";
            RangeParameters[1][10].MaxValue = "100";
            RangeParameters[1][10].MinValue = "0";
            RangeParameters[1][10].ParameterUnit = "%";
            RangeParameters[1][10].GroupNO = 2;
            RangeParameters[1][10].ParaNO = 12;

            RangeParameters[1][11].DefaultValue = "100";
            RangeParameters[1][11].MaxValue = "100";
            RangeParameters[1][11].MinValue = "0";
            RangeParameters[1][11].ParameterUnit = "%";
            RangeParameters[1][11].GroupNO = 2;
            RangeParameters[1][11].ParaNO = 14;

            //P2.16
            RangeParameters[1][12].DefaultValue = "0.2";
            RangeParameters[1][12].MaxValue = "60"; // seconds
            RangeParameters[1][12].MinValue = "0.0";
            RangeParameters[1][12].ParameterUnit = "s";
            RangeParameters[1][12].GroupNO = 2;
            RangeParameters[1][12].ParaNO = 16;

            //P2.20
            RangeParameters[1][13].DefaultValue = "0";
            RangeParameters[1][13].MaxValue = "60";
            RangeParameters[1][13].MinValue = "0";
            RangeParameters[1][13].ParameterUnit = "s";
            RangeParameters[1][13].GroupNO = 2;
            RangeParameters[1][13].ParaNO = 20;

            //P2.21
            RangeParameters[1][14].DefaultValue = "0.000";
            RangeParameters[1][14].MaxValue = "30.000";
            RangeParameters[1][14].MinValue = "0.000";
            RangeParameters[1][14].ParameterUnit = null;
            RangeParameters[1][14].GroupNO = 2;
            RangeParameters[1][14].ParaNO = 21;

            //P2.25
            RangeParameters[1][15].DefaultValue = "0.0";
            RangeParameters[1][15].MaxValue = "3000";
            RangeParameters[1][15].MinValue = "0.0";
            RangeParameters[1][15].ParameterUnit = "s";
            RangeParameters[1][15].GroupNO = 2;
            RangeParameters[1][15].ParaNO = 25;

            RangeParameters[1][16].DefaultValue = "1";
            RangeParameters[1][16].MaxValue = "63";
            RangeParameters[1][16].MinValue = "0";
            RangeParameters[1][16].ParameterUnit = null;
            RangeParameters[1][16].GroupNO = 2;
            RangeParameters[1][16].ParaNO = 27;

            RangeParameters[1][17].DefaultValue = "100.0";
            RangeParameters[1][17].MaxValue = "500.0";
            RangeParameters[1][17].MinValue = "0.0";
            RangeParameters[1][17].ParameterUnit = "%";
            RangeParameters[1][17].GroupNO = 2;
            RangeParameters[1][17].ParaNO = 29;

            RangeParameters[1][18].DefaultValue = "100.0";
            RangeParameters[1][18].MaxValue = "500.0";
            RangeParameters[1][18].MinValue = "0.0";
            RangeParameters[1][18].ParameterUnit = "%";
            RangeParameters[1][18].GroupNO = 2;
            RangeParameters[1][18].ParaNO = 31;

            RangeParameters[1][19].DefaultValue = "0.0";
            RangeParameters[1][19].MaxValue = "500.0";
            RangeParameters[1][19].MinValue = "-500.0";
            RangeParameters[1][19].ParameterUnit = "%";
            RangeParameters[1][19].GroupNO = 2;
            RangeParameters[1][19].ParaNO = 32;

            RangeParameters[1][20].DefaultValue = "100.0";
            RangeParameters[1][20].MaxValue = "500.0";
            RangeParameters[1][20].MinValue = "0.0";
            RangeParameters[1][20].ParameterUnit = "%";
            RangeParameters[1][20].GroupNO = 2;
            RangeParameters[1][20].ParaNO = 34;

            RangeParameters[1][21].DefaultValue = "101";
            RangeParameters[1][21].MaxValue = "9999";
            RangeParameters[1][21].MinValue = "0";
            RangeParameters[1][21].ParameterUnit = null;
            RangeParameters[1][21].GroupNO = 2;
            RangeParameters[1][21].ParaNO = 37;

            RangeParameters[1][22].DefaultValue = "100";
            RangeParameters[1][22].MaxValue = "100";
            RangeParameters[1][22].MinValue = "0";
            RangeParameters[1][22].ParameterUnit = "%";
            RangeParameters[1][22].GroupNO = 2;
            RangeParameters[1][22].ParaNO = 141;

            RangeParameters[1][23].DefaultValue = "100";
            RangeParameters[1][23].MaxValue = "100";
            RangeParameters[1][23].MinValue = "0";
            RangeParameters[1][23].ParameterUnit = "%";
            RangeParameters[1][23].GroupNO = 2;
            RangeParameters[1][23].ParaNO = 121;
        }

        private void Initialize_RangeParas_G3()
        {

        }

        private void Initialize_RangeParas_G4()
        {
            //P4-03
            RangeParameters[3][0].DefaultValue = "1000";
            RangeParameters[3][0].MaxValue = "4096";
            RangeParameters[3][0].MinValue = "0";
            RangeParameters[3][0].ParameterUnit = null;
            RangeParameters[3][0].GroupNO = 4;
            RangeParameters[3][0].ParaNO = 3;
            //P4-04
            RangeParameters[3][1].DefaultValue = "0.050";
            RangeParameters[3][1].MaxValue = "1.000";
            RangeParameters[3][1].MinValue = "0.010";
            RangeParameters[3][1].ParameterUnit = "s";
            RangeParameters[3][1].GroupNO = 4;
            RangeParameters[3][1].ParaNO = 4;
            //P4-05
            RangeParameters[3][2].DefaultValue = "0.75";
            RangeParameters[3][2].MaxValue = "0.99";
            RangeParameters[3][2].MinValue = "0.50";
            RangeParameters[3][2].ParameterUnit = null;
            RangeParameters[3][2].GroupNO = 4;
            RangeParameters[3][2].ParaNO = 5;


            RangeParameters[3][3].DefaultValue = "200";
            RangeParameters[3][3].MaxValue = "200";
            RangeParameters[3][3].MinValue = "0";
            RangeParameters[3][3].ParameterUnit = "%";
            RangeParameters[3][3].GroupNO = 4;
            RangeParameters[3][3].ParaNO = 7;

            RangeParameters[3][4].DefaultValue = "0.0";
            RangeParameters[3][4].MaxValue = "150";
            RangeParameters[3][4].MinValue = "0.0";
            RangeParameters[3][4].ParameterUnit = "%";
            RangeParameters[3][4].GroupNO = 4;
            RangeParameters[3][4].ParaNO = 8;

            RangeParameters[3][5].DefaultValue = "0.0";
            RangeParameters[3][5].MaxValue = (PowerUnit == "kW") ? "50.0" : "60.0";
            RangeParameters[3][5].MinValue = "0.0";
            RangeParameters[3][5].ParameterUnit = HZ;
            RangeParameters[3][5].GroupNO = 4;
            RangeParameters[3][5].ParaNO = 9;

            RangeParameters[3][6].DefaultValue = "0";
            RangeParameters[3][6].MaxValue = "230";
            RangeParameters[3][6].MinValue = "0";
            RangeParameters[3][6].ParameterUnit = "V";
            RangeParameters[3][6].GroupNO = 4;
            RangeParameters[3][6].ParaNO = 10;
        }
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

        private void Initialize_ListParas_G1()
        {
            ListParameters[0][0].ParameterList = new string[] { "0: Ramp to stop (mains ride thro)", "1: Coast to stop", "2: Ramp to stop (Fast-Stop mode)" };
            ListParameters[0][0].ReadOnly = false;
            ListParameters[0][0].GroupNO = 1;
            ListParameters[0][0].ParaNO = 5;
            ListParameters[0][0].DefaultIndex = 0;

            ListParameters[0][1].ParameterList = new string[] { "0" };
            ListParameters[0][1].ReadOnly = false;
            ListParameters[0][1].GroupNO = 1;
            ListParameters[0][1].ParaNO = 6;
            ListParameters[0][1].DefaultIndex = 0;

            ListParameters[0][2].ParameterList = new string[] { "0: Terminal control", "1: Keypad control (fwd only)", "2: Keypad control (fwd/rev)", "3: Enable User PID control", "4: Modbus network control" };
            ListParameters[0][2].ReadOnly = false;
            ListParameters[0][2].GroupNO = 1;
            ListParameters[0][2].ParaNO = 12;
            ListParameters[0][2].DefaultIndex = 0;

            ListParameters[0][3].ParameterList = new string[] { "Trip log" };
            ListParameters[0][3].ReadOnly = true;
            ListParameters[0][3].GroupNO = 1;
            ListParameters[0][3].ParaNO = 13;
            ListParameters[0][3].DefaultIndex = 0;

            ListParameters[0][4].ParameterList = new string[] { "1 No fault", "1 OI-b", "1 O-I", "1 E-trip", "1 O-Uolt", "1 U-Uolt", "1 O-t", "1 U-t", "1 SPIN-F", "1 P-deF", "1 I.t-trP", "1 Ph-lb", "1 OL-br", "1 PS-trP", "1 SC-trP", "1 P-LOSS" };
            ListParameters[0][4].ReadOnly = true;
            ListParameters[0][4].GroupNO = 1;
            ListParameters[0][4].ParaNO = 131;
            ListParameters[0][4].DefaultIndex = 0;

            ListParameters[0][5].ParameterList = new string[] { "2 No fault", "2 OI-b", "2 O-I", "2 E-trip", "2 O-Uolt", "2 U-Uolt", "2 O-t", "2 U-t", "2 SPIN-F", "2 P-deF", "2 I.t-trP", "2 Ph-lb", "2 OL-br", "2 PS-trP", "2 SC-trP", "2 P-LOSS" };
            ListParameters[0][5].ReadOnly = true;
            ListParameters[0][5].GroupNO = 1;
            ListParameters[0][5].ParaNO = 132;
            ListParameters[0][5].DefaultIndex = 0;

            ListParameters[0][6].ParameterList = new string[] { "3 No fault", "3 OI-b", "3 O-I", "3 E-trip", "3 O-Uolt", "3 U-Uolt", "3 O-t", "3 U-t", "3 SPIN-F", "3 P-deF", "3 I.t-trP", "3 Ph-lb", "3 OL-br", "3 PS-trP", "3 SC-trP", "3 P-LOSS" };
            ListParameters[0][6].ReadOnly = true;
            ListParameters[0][6].GroupNO = 1;
            ListParameters[0][6].ParaNO = 133;
            ListParameters[0][6].DefaultIndex = 0;

            ListParameters[0][7].ParameterList = new string[] { "4 No fault", "4 OI-b", "4 O-I", "4 E-trip", "4 O-Uolt", "4 U-Uolt", "4 O-t", "4 U-t", "4 SPIN-F", "4 P-deF", "4 I.t-trP", "4 Ph-lb", "4 OL-br", "4 PS-trP", "4 SC-trP", "4 P-LOSS" };
            ListParameters[0][7].ReadOnly = true;
            ListParameters[0][7].GroupNO = 1;
            ListParameters[0][7].ParaNO = 134;
            ListParameters[0][7].DefaultIndex = 0;
        }
        private void Initialize_ListParas_G2()
        {
            ListParameters[1][0].ParameterList = new string[] { "0: Drive Enabled", "1: Drive healthy", "2: Motor at target speed", "3: Motor speed > 0", "4: Motor speed > limit", "5: Motor torque > limit", "6: PID feedback > limit", "7: Motor Speed", "8: Motor torque", "9: Motor power (kW)", "10: Motor current" };
            ListParameters[1][0].ReadOnly = false;
            ListParameters[1][0].GroupNO = 2;
            ListParameters[1][0].ParaNO = 11;
            ListParameters[1][0].DefaultIndex = 7;

            ListParameters[1][1].ParameterList = new string[] { "0: Drive Enabled", "1: Drive healthy", "2: Motor at target speed", "3: Motor speed > 0", "4: Motor speed > limit", "5: Motor torque > limit", "6: PID Analog In > limit" };
            ListParameters[1][1].ReadOnly = false;
            ListParameters[1][1].GroupNO = 2;
            ListParameters[1][1].ParaNO = 13;
            ListParameters[1][1].DefaultIndex = 1;

            ListParameters[1][2].ParameterList = new string[] { "0: Normally Open (NO)", "1: Normally Closed (NC)" };
            ListParameters[1][2].ReadOnly = false;
            ListParameters[1][2].GroupNO = 2;
            ListParameters[1][2].ParaNO = 15;
            ListParameters[1][2].DefaultIndex = 0;

            //need converting
            ListParameters[1][3].ParameterList = new string[] { "Edge - r", "Auto - 0", "Auto - 1", "Auto - 2", "Auto - 3", "Auto - 4", "Auto - 5" };
            ListParameters[1][3].ReadOnly = false;
            ListParameters[1][3].GroupNO = 2;
            ListParameters[1][3].ParaNO = 17;
            ListParameters[1][3].DefaultIndex = 1;

            ListParameters[1][4].ParameterList = new string[] { RESERVED };
            ListParameters[1][4].ReadOnly = false;
            ListParameters[1][4].GroupNO = 2;
            ListParameters[1][4].ParaNO = 18;
            ListParameters[1][4].DefaultIndex = 0;

            ListParameters[1][5].ParameterList = new string[] { "0: Minimum speed", "1: previous speed", "2: 0Hz (Auto-run)", "3: Previous speed (Auto-run)" };
            ListParameters[1][5].ReadOnly = false;
            ListParameters[1][5].GroupNO = 2;
            ListParameters[1][5].ParaNO = 19;
            ListParameters[1][5].DefaultIndex = 1;

            ListParameters[1][6].ParameterList = new string[] { "0: 2nd analog input", "1: Speed", "2: Motor output torque" };
            ListParameters[1][6].ReadOnly = false;
            ListParameters[1][6].GroupNO = 2;
            ListParameters[1][6].ParaNO = 22;
            ListParameters[1][6].DefaultIndex = 0;

            ListParameters[1][7].ParameterList = new string[]{
            "0: Disable", 
            "1: Enable + low braking power", 
            "2: Enable + high braking power", 
            "3: Enable + no protection"};
            ListParameters[1][7].ReadOnly = false;
            ListParameters[1][7].GroupNO = 2;
            ListParameters[1][7].ParaNO = 23;
            ListParameters[1][7].DefaultIndex = 0;

            ListParameters[1][8].ParameterList = P224List_S1_S2_230[0];
            ListParameters[1][8].ReadOnly = false;
            ListParameters[1][8].GroupNO = 2;
            ListParameters[1][8].ParaNO = 24;
            ListParameters[1][8].DefaultIndex = P224_DefaultIndex[0];

            ListParameters[1][9].ParameterList = new string[] { "9600bps", "19200bps", "38400bps", "57600bps", "115200bps" };
            ListParameters[1][9].ReadOnly = false;
            ListParameters[1][9].GroupNO = 2;
            ListParameters[1][9].ParaNO = 26;
            ListParameters[1][9].DefaultIndex = 4;

            ListParameters[1][10].ParameterList = new string[] { 
            "0: Slave mode", 
            "1: Master mode" };
            ListParameters[1][10].ReadOnly = false;
            ListParameters[1][10].GroupNO = 2;
            ListParameters[1][10].ParaNO = 28;
            ListParameters[1][10].DefaultIndex = 0;

            ListParameters[1][11].ParameterList = new string[]{ 
            "0...24V", 
            "0...10V",
            "-10V...10V",
            "-24V...24V"};
            ListParameters[1][11].ReadOnly = false;
            ListParameters[1][11].GroupNO = 2;
            ListParameters[1][11].ParaNO = 30;
            ListParameters[1][11].DefaultIndex = 0;

            ListParameters[1][12].ParameterList = new string[] { 
            "0/24V(digital input)", 
            "0...10V",
            "4...20mA",
            "0...20mA"};
            ListParameters[1][12].ReadOnly = false;
            ListParameters[1][12].GroupNO = 2;
            ListParameters[1][12].ParaNO = 33;
            ListParameters[1][12].DefaultIndex = 0;

            ListParameters[1][13].ParameterList = new string[] { 
            "0: Disable", 
            "1: Using P2-29 preset scaling value",
            "2: (Slave speed x P2-29) + Bi-An input",
            "3: (Slave speed x P2-29) x Bi-An input",
            };
            ListParameters[1][13].ReadOnly = false;
            ListParameters[1][13].GroupNO = 2;
            ListParameters[1][13].ParaNO = 35;
            ListParameters[1][13].DefaultIndex = 0;

            ListParameters[1][14].ParameterList = new string[] { 
            "0...10V", 
            "4...20mA", 
            "10...0V",
            "20...4mA" };
            ListParameters[1][14].ReadOnly = false;
            ListParameters[1][14].GroupNO = 2;
            ListParameters[1][14].ParaNO = 36;
            ListParameters[1][14].DefaultIndex = 0;

            ListParameters[1][15].ParameterList = new string[] { 
            "0: Unlocked", 
            "1: Locked"
            };
            ListParameters[1][15].ReadOnly = false;
            ListParameters[1][15].GroupNO = 2;
            ListParameters[1][15].ParaNO = 38;
            ListParameters[1][15].DefaultIndex = 0;

            ListParameters[1][16].ParameterList = new string[] { "0 hour 0 minute" };
            ListParameters[1][16].ReadOnly = true;
            ListParameters[1][16].GroupNO = 2;
            ListParameters[1][16].ParaNO = 39;
            ListParameters[1][16].DefaultIndex = 0;

            ListParameters[1][17].ParameterList = (PowerUnit == "kW") ? PowerRatingList_kW : PowerRatingList_HP;
            ListParameters[1][17].ReadOnly = false;
            ListParameters[1][17].GroupNO = 2;
            ListParameters[1][17].ParaNO = 40;
            ListParameters[1][17].DefaultIndex = 1;
        }
        private void Initialize_ListParas_G3()
        {
            ListParameters[2][0].ParameterList = new string[] { "0" };
            ListParameters[2][0].ReadOnly = false;
            ListParameters[2][0].GroupNO = 3;
            ListParameters[2][0].ParaNO = 1;
            ListParameters[2][0].DefaultIndex = 0;

            ListParameters[2][1].ParameterList = new string[] { "0" };
            ListParameters[2][1].ReadOnly = false;
            ListParameters[2][1].GroupNO = 3;
            ListParameters[2][1].ParaNO = 2;
            ListParameters[2][1].DefaultIndex = 0;

            ListParameters[2][2].ParameterList = new string[] { "0" };
            ListParameters[2][2].ReadOnly = false;
            ListParameters[2][2].GroupNO = 3;
            ListParameters[2][2].ParaNO = 3;
            ListParameters[2][2].DefaultIndex = 0;

            ListParameters[2][3].ParameterList = new string[] { "0" };
            ListParameters[2][3].ReadOnly = false;
            ListParameters[2][3].GroupNO = 3;
            ListParameters[2][3].ParaNO = 4;
            ListParameters[2][3].DefaultIndex = 0;

            ListParameters[2][4].ParameterList = new string[] { "0" };
            ListParameters[2][4].ReadOnly = false;
            ListParameters[2][4].GroupNO = 3;
            ListParameters[2][4].ParaNO = 5;
            ListParameters[2][4].DefaultIndex = 0;

            ListParameters[2][5].ParameterList = new string[] { "0" };
            ListParameters[2][5].ReadOnly = false;
            ListParameters[2][5].GroupNO = 3;
            ListParameters[2][5].ParaNO = 6;
            ListParameters[2][5].DefaultIndex = 0;

            ListParameters[2][6].ParameterList = new string[] { "0" };
            ListParameters[2][6].ReadOnly = false;
            ListParameters[2][6].GroupNO = 3;
            ListParameters[2][6].ParaNO = 7;
            ListParameters[2][6].DefaultIndex = 0;

            ListParameters[2][7].ParameterList = new string[] { "0" };
            ListParameters[2][7].ReadOnly = false;
            ListParameters[2][7].GroupNO = 3;
            ListParameters[2][7].ParaNO = 8;
            ListParameters[2][7].DefaultIndex = 0;

            ListParameters[2][8].ParameterList = new string[] { "0" };
            ListParameters[2][8].ReadOnly = false;
            ListParameters[2][8].GroupNO = 3;
            ListParameters[2][8].ParaNO = 9;
            ListParameters[2][8].DefaultIndex = 0;

            ListParameters[2][9].ParameterList = new string[] { "0" };
            ListParameters[2][9].ReadOnly = false;
            ListParameters[2][9].GroupNO = 3;
            ListParameters[2][9].ParaNO = 10;
            ListParameters[2][9].DefaultIndex = 0;
        }
        private void Initialize_ListParas_G4()
        {
            ListParameters[3][0].ParameterList = new string[] { "0: Speed control (vector)", "1: Torque control (vector)", "2: Speed control (V/F)" };
            ListParameters[3][0].ReadOnly = false;
            ListParameters[3][0].GroupNO = 4;
            ListParameters[3][0].ParaNO = 1;
            ListParameters[3][0].DefaultIndex = 2;

            ListParameters[3][1].ParameterList = new string[] { "0: Disable", "1: Enable" };
            ListParameters[3][1].ReadOnly = true;
            ListParameters[3][1].GroupNO = 4;
            ListParameters[3][1].ParaNO = 2;
            ListParameters[3][1].DefaultIndex = 0;

            ListParameters[3][2].ParameterList = new string[] { "0: Preset value", "1: Bipolar ananlog input", "2: 2nd analog input", "3: Modbus master torque reference" };
            ListParameters[3][2].ReadOnly = false;
            ListParameters[3][2].GroupNO = 4;
            ListParameters[3][2].ParaNO = 6;
            ListParameters[3][2].DefaultIndex = 0;
        }
        public override string Get_PowerRatingText()
        {
            int currentSelection = ListParameters[1][17].CurrentIndex;
            return ListParameters[1][17].ParameterList[currentSelection];
        }

        public override bool Judge_ExtendParaAcc()
        {
            int accessCode1 = Convert.ToInt32(ReadRangePara_Current_DV(0, 9));
            int accessCode2 = Convert.ToInt32(ReadRangePara_Current_DV(1, 21));
            if (accessCode1 == accessCode2 || accessCode1 == ParaDoc_Drive.COMMONACCESSCODE)
            {
                return true;
            }
            return false;
        }

        public override System.Windows.Forms.ListViewItem[] ListView_ParameterSet_CreateItems(int GroupNO)
        {
            int GroupIndex = GroupNO - 1;
            System.Windows.Forms.ListViewItem[] ListViewItems = new ListViewItem[ParaDoc_ODPCDrive.NUMBER_PARAS[GroupIndex]];
            for (int i = 0; i < ListViewItems.Length; i++)
            {
                int ParaIndex = -1;
                bool IsRangeParameter = Get_ParaIndex(GroupNO, i + 1, ref ParaIndex);
                int ParaNO = IsRangeParameter ? ReadRangePara_ParaNO(GroupIndex, ParaIndex) : ReadListPara_ParaNO(GroupIndex, ParaIndex);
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
                ListViewItems[i].SubItems.Add(ReadShortDescription(GroupNO - 1, i));
                if (IsRangeParameter)
                {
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
                        case 0:
                        case 1:
                        case 8:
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
                        case 2:
                        case 3:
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
                        case 5:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        default:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                case 1:
                    switch (ParaIndex)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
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
                        case 12:
                        case 15:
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
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case 14:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        default:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                    }
                    break;
                case 3:
                    switch (ParaIndex)
                    {
                        case 1:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F3}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case 2:
                            inputValue = string.Format(MainForm.us.NumberFormat, "{0:F2}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case 4:
                            inputValue = (float.Parse(inputValue, MainForm.us.NumberFormat) >= 100) ?
                                string.Format(MainForm.us.NumberFormat, "{0:F0}", float.Parse(inputValue, MainForm.us.NumberFormat)) :
                                string.Format(MainForm.us.NumberFormat, "{0:F1}", float.Parse(inputValue, MainForm.us.NumberFormat));
                            break;
                        case 5:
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
            WriteRangePara_Max_DV(GroupIndex, ParaIndex, inputValue_Max);
            WriteRangePara_Min_DV(GroupIndex, ParaIndex, inputValue_Min);
        }
        #endregion

        #region Modify Parameter Set
        public override void ModifyParaSet(int GroupIndex, int ParaIndex, bool RangeParaType)
        {
            string currentValue = "";
            /*Check the validity*/
            //handle the range parameter like P1.02 only has [50-P1.01] which need to be changed according to P1.9 change
            if (RangeParaType)
            {
                Convert_Edit_String(GroupIndex, ParaIndex);
                currentValue = ReadRangePara_Current_DV(GroupIndex, ParaIndex);
                switch (GroupIndex)
                {
                    case 0:
                        switch (ParaIndex)
                        {
                            case 0:
                                WriteRangePara_Max_DV(0, 1, currentValue);
                                WriteRangePara_Max_DV(0, 8, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(0, 8), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(0, 8, currentValue);
                                }
                                for (int i = 1; i <= 9; i++)
                                {
                                    WriteRangePara_Max_DV(1, i, currentValue);
                                    if (float.Parse(ReadRangePara_Current_DV(1, i), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
                                    {
                                        WriteRangePara_Current_DV(1, i, currentValue);
                                    }
                                }
                                //also need to process the relative parameters of 2G
                                WriteRangePara_Min_DV(0, 8, "-" + ReadRangePara_Max_DV(0, 8));
                                if (float.Parse(ReadRangePara_Current_DV(0, 8), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(0, 8), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(0, 8, ReadRangePara_Min_DV(0, 8));
                                }

                                for (int i = 1; i <= 7; i++)
                                {
                                    WriteRangePara_Min_DV(1, i, "-" + ReadRangePara_Max_DV(1, i));
                                    if (float.Parse(ReadRangePara_Current_DV(1, i), MainForm.us.NumberFormat) < float.Parse(ReadRangePara_Min_DV(1, i), MainForm.us.NumberFormat))
                                    {
                                        WriteRangePara_Current_DV(1, i, ReadRangePara_Min_DV(1, i));
                                    }
                                }
                                break;
                            case 1:
                                WriteRangePara_Min_DV(0, 0, currentValue);
                                WriteRangePara_Min_DV(1, 8, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, 8), MainForm.us.NumberFormat) < float.Parse(currentValue, MainForm.us.NumberFormat)
                                    && float.Parse(ReadRangePara_Current_DV(1, 8), MainForm.us.NumberFormat) != 0)
                                    WriteRangePara_Current_DV(1, 8, currentValue);
                                break;
                            case 4:
                                WriteRangePara_Max_DV(3, 6, currentValue);
                                ModifyParaSet(3, 6, true);
                                break;
                            case 6:
                                WriteRangePara_Current_DV(0, 7, "0");
                                ModifyParaSet(0, 7, true);

                                if (Convert.ToInt32(currentValue) * 60 < 60000)
                                {
                                    WriteRangePara_Max_DV(0, 7, Convert.ToString(Convert.ToInt32(currentValue) * 60));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV(0, 7, "60000");
                                }
                                WriteRangePara_Min_DV(0, 7, Convert.ToString(Convert.ToInt32(currentValue) * 60 / 10));

                                WriteRangePara_Current_DV(0, 0, currentValue);
                                if (Convert.ToInt32(currentValue) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, 6)))
                                {
                                    WriteRangePara_Max_DV(0, 0, Convert.ToString(Convert.ToInt32(currentValue) * 5));
                                }
                                else
                                {
                                    WriteRangePara_Max_DV(0, 0, ReadRangePara_Max_DV(0, 6));
                                }

                                ModifyParaSet(0, 0, true);
                                WriteRangePara_Current_DV(0, 1, "0");
                                ModifyParaSet(0, 1, true);
                                WriteRangePara_Current_DV(0, 8, currentValue);
                                Convert_Edit_String(0, 8);

                                Set_CorrectP224ParaList(Convert.ToInt32(currentValue), false);

                                WriteRangePara_Max_DV(3, 5, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(3, 5), MainForm.us.NumberFormat) > float.Parse(currentValue, MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(3, 5, currentValue);
                                }
                                this.Convert_Edit_String(3, 5);
                                this.ModifyParaSet(3, 5, true);
                                break;
                            case 7:
                                //rpm default changed
                                if (Convert.ToInt32(currentValue) == 0)
                                {
                                    //convert numeric reference
                                    if (RPM == ReadRangePara_Unit(0, 0))
                                    {
                                        Convert_rpm_Hz(0, 0, this.PFactor);
                                        Convert_rpm_Hz(0, 1, this.PFactor);
                                        Convert_rpm_Hz(0, 8, this.PFactor);
                                        for (int i = 1; i <= 9; i++)
                                            Convert_rpm_Hz(1, i, this.PFactor);

                                        WriteRangePara_ParameterUnit(0, 0, HZ);
                                        WriteRangePara_ParameterUnit(0, 1, HZ);
                                        WriteRangePara_ParameterUnit(0, 8, HZ);
                                        for (int i = 1; i <= 9; i++)
                                            WriteRangePara_ParameterUnit(1, i, HZ);

                                        Convert_Edit_String(0, 0);
                                        Convert_Edit_String(0, 1);
                                        Convert_Edit_String(0, 8);
                                        for (int i = 1; i <= 9; i++)
                                            Convert_Edit_String(1, i);
                                    }
                                }
                                else
                                {
                                    //convert numeric reference
                                    int Sfactor = 0;
                                    int tempPFactor = PFactor;
                                    this.Get_S_P_Factor(ref Sfactor);

                                    if (HZ == ReadRangePara_Unit(0, 0))
                                    {
                                        Convert_Hz_rpm(0, 0, this.PFactor);
                                        Convert_Hz_rpm(0, 1, this.PFactor);
                                        Convert_Hz_rpm(0, 8, this.PFactor);
                                        for (int i = 1; i <= 9; i++)
                                            Convert_Hz_rpm(1, i, this.PFactor);

                                        WriteRangePara_ParameterUnit(0, 0, RPM);
                                        WriteRangePara_ParameterUnit(0, 1, RPM);
                                        WriteRangePara_ParameterUnit(0, 8, RPM);
                                        for (int i = 1; i <= 9; i++)
                                            WriteRangePara_ParameterUnit(1, i, RPM);
                                    }
                                    else
                                    {
                                        Convert_rpm_Hz(0, 0, tempPFactor);
                                        Convert_Hz_rpm(0, 0, this.PFactor);
                                        Convert_rpm_Hz(0, 1, tempPFactor);
                                        Convert_Hz_rpm(0, 1, this.PFactor);
                                        Convert_rpm_Hz(0, 8, tempPFactor);
                                        Convert_Hz_rpm(0, 8, this.PFactor);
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
                            case 10:
                                WriteRangePara_Max_DV(1, 23, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, 23), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, 23), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(1, 23, ReadRangePara_Max_DV(1, 23));
                                }
                                break;
                            case 11:
                                WriteRangePara_Max_DV(1, 22, currentValue);
                                if (float.Parse(ReadRangePara_Current_DV(1, 22), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(1, 22), MainForm.us.NumberFormat))
                                {
                                    WriteRangePara_Current_DV(1, 22, ReadRangePara_Max_DV(1, 22));
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 3:
                        switch (ParaIndex)
                        {
                            case 5:
                                WriteRangePara_Current_DV(3, 6, Convert.ToString((int)(double.Parse(currentValue, MainForm.us.NumberFormat) / double.Parse(ReadRangePara_Max_DV(3, 5), MainForm.us.NumberFormat) * Convert.ToInt32(ReadRangePara_Max_DV(3, 6)))));
                                break;
                            case 6:
                                if (float.Parse("0", MainForm.us.NumberFormat) == float.Parse(ReadRangePara_Current_DV(3, 5), MainForm.us.NumberFormat))
                                    WriteRangePara_Current_DV(3, 6, Convert.ToString(0));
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
            switch (GroupIndex)
            {
                case 1:
                    switch (ParaIndex)
                    {
                        case 0:
                            int currentIndex = ReadListPara_CurrentIndex(1, 0);
                            switch (currentIndex)
                            {
                                case 4:
                                case 6:
                                    WriteRangePara_Max_DV(1, 10, "100");
                                    break;
                                case 5:
                                    WriteRangePara_Max_DV(1, 10, "200");
                                    break;
                            }
                            WriteRangePara_Current_DV(1, 10, "100");
                            ModifyParaSet(1, 10, true);
                            break;
                        case 1:
                            switch (ReadListPara_CurrentIndex(1, 1))
                            {
                                case 4:
                                case 6:
                                    WriteRangePara_Max_DV(1, 11, "100");
                                    break;
                                case 5:
                                    WriteRangePara_Max_DV(1, 11, "200");
                                    break;
                            }
                            WriteRangePara_Current_DV(1, 11, "100");
                            ModifyParaSet(1, 11, true);
                            break;
                        case 8:
                            if ("4 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, 6, "250");
                            if ("8 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, 6, "500");
                            if ("16 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, 6, "1000");
                            if ("24 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, 6, "1500");
                            if ("32 kHz" == currentValue)
                                WriteRangePara_Max_DV(0, 6, "2000");
                            if ("Auto" == currentValue)
                            {
                                string[] frequencyList = ReadListPara_ParameterList(1, 8);
                                for (int i = frequencyList.Length - 2; i >= 0; i--)
                                {
                                    if (frequencyList[i] != "Empty")
                                    {
                                        switch (frequencyList[i])
                                        {
                                            case "32 kHz":
                                                WriteRangePara_Max_DV(0, 6, "2000");
                                                break;
                                            case "24 kHz":
                                                WriteRangePara_Max_DV(0, 6, "1500");
                                                break;
                                            case "16 kHz":
                                                WriteRangePara_Max_DV(0, 6, "1000");
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                            if (HZ != ReadRangePara_Unit(0, 0))
                            {
                                Convert_rpm_Hz(0, 0, this.PFactor);
                                if (Convert.ToInt32(ReadRangePara_Current_DV(0, 6)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, 6)))
                                    WriteRangePara_Max_DV(0, 0, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, 6)) * 5));
                                else
                                    WriteRangePara_Max_DV(0, 0, ReadRangePara_Max_DV(0, 6));
                                Convert_Hz_rpm(0, 0, this.PFactor);
                            }
                            else if (Convert.ToInt32(ReadRangePara_Current_DV(0, 6)) * 5 < Convert.ToInt32(ReadRangePara_Max_DV(0, 6)))
                            {
                                WriteRangePara_Max_DV(0, 0, Convert.ToString(Convert.ToInt32(ReadRangePara_Current_DV(0, 6)) * 5));
                            }
                            else
                            {
                                WriteRangePara_Max_DV(0, 0, ReadRangePara_Max_DV(0, 6));
                            }
                            if (float.Parse(ReadRangePara_Current_DV(0, 0), MainForm.us.NumberFormat) > float.Parse(ReadRangePara_Max_DV(0, 0), MainForm.us.NumberFormat))
                            {
                                WriteRangePara_Current_DV(0, 0, ReadRangePara_Max_DV(0, 0));
                                ModifyParaSet(0, 0, true);
                            }
                            Convert_Edit_String(0, 0);
                            break;
                        case 17:
                            ParaSetSize = Get_SizeNO();
                            ParaSetVoltage = Get_Voltage();
                            this.WriteRangePara_Current_DV(0, 6, ReadRangePara_Default_DV(0, 6));
                            this.ModifyParaSet(0, 6, true);

                            Set_CorrectP224ParaList(Convert.ToInt32(ReadRangePara_Current_DV(0, 6)), true);
                            this.ModifyParaSet(1, 8, false);

                            string currentPowerRating = Get_PowerRatingText();
                            if (-1 != currentPowerRating.IndexOf("230"))
                            {
                                WriteRangePara_Current_DV(0, 4, "230");
                                WriteRangePara_Default_DV(0, 4, "230");
                                WriteRangePara_Max_DV(0, 4, "250");
                            }
                            else if (-1 != currentPowerRating.IndexOf("575"))
                            {
                                WriteRangePara_Current_DV(0, 4, "575");
                                WriteRangePara_Default_DV(0, 4, "575");
                                WriteRangePara_Max_DV(0, 4, "600");
                            }
                            else
                            {
                                string NV_400_V_460_V = (PowerUnit == "kW") ? "400" : "460";
                                WriteRangePara_Current_DV(0, 4, NV_400_V_460_V);
                                WriteRangePara_Default_DV(0, 4, NV_400_V_460_V);
                                WriteRangePara_Max_DV(0, 4, "500");
                            }
                            this.ModifyParaSet(0, 4, true);
                            WriteRangePara_Max_DV(0, 5, RatingData[ReadListPara_CurrentIndex(1, 17)][0]);
                            WriteRangePara_Min_DV(0, 5, RatingData[ReadListPara_CurrentIndex(1, 17)][1]);
                            WriteRangePara_Current_DV(0, 5, RatingData[ReadListPara_CurrentIndex(1, 17)][0]);
                            WriteRangePara_Default_DV(0, 5, RatingData[ReadListPara_CurrentIndex(1, 17)][0]);

                            WriteRangePara_Default_DV(3, 2, this.Rated_PF[ReadListPara_CurrentIndex(1, 17)]);
                            WriteRangePara_Current_DV(3, 2, this.Rated_PF[ReadListPara_CurrentIndex(1, 17)]);
                            break;
                    }
                    break;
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
            string RatedFrequency = ReadRangePara_Current_DV(0, 6);
            string RatedSpeed = ReadRangePara_Current_DV(0, 7);

            if (Convert.ToInt32(RatedFrequency) <= 100)
                Sfactor = 60;
            else if (Convert.ToInt32(RatedFrequency) <= 200)
                Sfactor = 60 / 2;
            else
                Sfactor = 60 / 4;

            if ("0" != RatedSpeed)
            {
                PFactor = 1;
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
                dataLength[0] = 4;
                dataLength[1] = 4;
                dataLength[2] = 4;
                dataLength[3] = 2;
                dataLength[4] = 2;
                dataLength[5] = 2;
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
                        for (x = 0; x < dataLength[index]; x++)
                        {
                            valueU16 += (UInt16)(((Reply[replyIndex] >= 'A') ? Reply[replyIndex] - 'A' + 10 : Reply[replyIndex] - '0') << (4 * (dataLength[index] - x - 1)));
                            replyIndex++;
                        }
                        replyValues[index] = valueU16;
                    }
                }
                return replyValues;
            }
            else
            {
                return base.DecodeReply(CmdsStructures, Reply, Cmd_Index, GroupNO, ParaNO, ErrorInfo);
            }
        }
        #endregion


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
            cmdY += System.Convert.ToChar('0' + GroupNO);
            return cmdY += System.Convert.ToChar('0' + ParaNO);
        }

        public void Dispose()
        {
        }
        #endregion

    }
    #endregion
}
