/*
 * Checks that MainForm.Create_DriveDoc builds a set for each drive type whose group list views
 * have the expected row count and a description in every row. It also checks that a P2-40 rating
 * decoded by SerialCommunication.Get_PowerRating appears in that type's rating list. Test
 * parallelization is off because these tests share MainForm's static configuration, the current
 * directory and serial links.
 */
using System;
using System.Windows.Forms;
using SolriTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

namespace DriveManager.Tests
{
	/// <summary>
	/// The parameter set documents of each drive type with the built-in descriptions.
	/// </summary>
	public class DocumentTests
	{
		/// <summary>
		/// Each row gives the drive type index, a group number, a 0-based row in that group and the
		/// description expected there.
		/// </summary>
		[Theory]
		[InlineData(0,3,0,"User PID controller P-Gain")]
		[InlineData(1,3,0,"Reserved")]
		[InlineData(2,1,5,"Energy optimisation")]
		[InlineData(3,3,0,"Acceleration ramp 1 speed set point")]
		[InlineData(4,2,26,"Second Decel ramp time(s)")]
		public void NewSetListsItsGroupsWithTheDefaultDescriptions(int driveType,int groupNO,int row,string description)
		{
			ParaDoc_Drive doc=MainForm.Create_DriveDoc(driveType,ParaDoc_Drive.LANGUAGEDEFAULT,ParaDoc_Drive.KW);
			// Group numbers run from 1, but NUMBER_PARAS is indexed from 0, hence group-1.
			for(int group=1;group<=ParaDoc_Drive.NUMBER_GROUPS;group++)
			{
				ListViewItem[] items=doc.ListView_ParameterSet_CreateItems(group);
				Assert.Equal(ParaDoc_Drive.NUMBER_PARAS[group-1],items.Length);
				Assert.All(items,item => Assert.NotNull(item.SubItems[2].Text));
			}
			Assert.Equal("Maximum speed limit",doc.ListView_ParameterSet_CreateItems(1)[0].SubItems[2].Text);
			Assert.Equal(description,doc.ListView_ParameterSet_CreateItems(groupNO)[row].SubItems[2].Text);
			// Index 29 is the 30th row of group 0.
			Assert.Equal("Drive serial number",doc.ListView_Group0_CreateItems()[29].SubItems[2].Text);
			// The "120Hz" text is expected in this long description only for drive type 2.
			Assert.Equal(driveType==2,doc.ReadLongDescription(0,0).Contains("120Hz"));
		}

		[Theory]
		[InlineData(0,2,1,37,ParaDoc_Drive.VoltageRating.V_230,false,"Size1 0.37kW 230V 3 phase output")]
		[InlineData(2,1,6,2100,ParaDoc_Drive.VoltageRating.V_460,true,"Size6 210.0HP 460V 3 phase output")]
		public void PowerRatingOfP240IsAnEntryOfTheClassRatingList(int driveType,int decimals,int size,int value,ParaDoc_Drive.VoltageRating voltage,bool hp,string expected)
		{
			ParaDoc_Drive.PowerRating rating=new ParaDoc_Drive.PowerRating();
			// Packs the type word as driveType*32, plus 16 for HP, plus the voltage code; the
			// value is scaled by the decimals, so 37 with 2 decimals gives 0.37 and 2100 with 1
			// gives 210.0.
			SerialCommunication.Get_PowerRating(decimals,size,value,driveType*32+(hp?16:0)+(int)voltage,ref rating);
			string text="Size"+rating.Size+" "+rating.PowerValue+rating.PowerUnit+" "+rating.Voltage+" 3 phase output";
			Assert.Equal(expected,text);
			Assert.Equal(driveType,rating.DriveType);
			ParaDoc_Drive doc=MainForm.Create_DriveDoc(driveType,ParaDoc_Drive.LANGUAGEDEFAULT,rating.PowerUnit);
			// The rebuilt text must be one of the entries of the list parameter at group index 1,
			// position 17.
			Assert.Contains(text,doc.ReadListPara_ParameterList(1,17));
		}
	}
}
