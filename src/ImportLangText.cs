using System;
using System.Collections.Generic;

namespace SolriTo
{
	/// <summary>
	/// Reads a parameter description text of the format "ParameterDescription2.0":
	/// a head line, then entries of three lines (key, short description, long description),
	/// the lines ended by "\r\n" (the last one may end without); "^^^^" stands for an empty text.
	/// A key is "group-para" with an optional "-part" ("1-13-1", "2-12-h"); the group is its first digit.
	/// A key ending ":type" ("1-6:VTC") replaces the entry before it for that drive type only.
	/// The entries of a group, in their order, are the rows of that group.
	/// </summary>
	public class ImportLangText
	{
		public const String EMPTYTEXT="^^^^";
		public static String[] DriveTypeNames=new String[] {"3GV","3GV-M","VTC","3GV-W","GP"};

		private List<String>[] ShortDescriptions=new List<String>[ParaDoc_Drive.NUMBER_GROUPS+1];
		private List<String>[] LongDescriptions=new List<String>[ParaDoc_Drive.NUMBER_GROUPS+1];
		private bool ImportSuccess;

		public ImportLangText(String descriptionText,int driveType)
		{
			for(int i=0;i<=ParaDoc_Drive.NUMBER_GROUPS;i++)
			{
				ShortDescriptions[i]=new List<String>();
				LongDescriptions[i]=new List<String>();
			}
			ImportSuccess=Import(descriptionText,driveType);
		}

		public bool importSuccess
		{
			get
			{
				return ImportSuccess;
			}
		}

		private bool Import(String descriptionText,int driveType)
		{
			// Dropping one trailing "\r\n" keeps Split from making an empty last line, which would
			// break the count check below.
			if(descriptionText.EndsWith("\r\n"))
				descriptionText=descriptionText.Substring(0,descriptionText.Length-2);
			String[] lines=descriptionText.Split(new String[] {"\r\n"},StringSplitOptions.None);
			if((lines.Length-1)%3!=0)
				return false;
			int lastGroup=-1;
			for(int i=1;i<lines.Length;i+=3)
			{
				String key=lines[i].Trim();
				String shortDescription=lines[i+1]==EMPTYTEXT?"":lines[i+1];
				String longDescription=lines[i+2]==EMPTYTEXT?"":lines[i+2];
				int typeMark=key.IndexOf(':');
				if(-1!=typeMark)
				{
					// A ":type" entry replaces the last entry added, so it cannot come before any
					// keyed entry.
					if(-1==lastGroup)
						return false;
					// driveType indexes DriveTypeNames, so it must be 0 to 4.
					if(key.Substring(typeMark+1)==DriveTypeNames[driveType])
					{
						int last=ShortDescriptions[lastGroup].Count-1;
						ShortDescriptions[lastGroup][last]=shortDescription;
						LongDescriptions[lastGroup][last]=longDescription;
					}
					continue;
				}
				// Only the first character is read as the group, so "1-13-1" goes to group 1; a
				// digit above NUMBER_GROUPS fails the import.
				if(key.Length==0 || key[0]<'0' || key[0]>'0'+ParaDoc_Drive.NUMBER_GROUPS)
					return false;
				lastGroup=key[0]-'0';
				ShortDescriptions[lastGroup].Add(shortDescription);
				LongDescriptions[lastGroup].Add(longDescription);
			}
			// Every group must have exactly as many entries as the document defines, or the import
			// fails.
			if(ShortDescriptions[0].Count!=ParaDoc_Drive.ParaNO_Group0)
				return false;
			for(int i=0;i<ParaDoc_Drive.NUMBER_GROUPS;i++)
				if(ShortDescriptions[i+1].Count!=ParaDoc_Drive.NUMBER_PARAS[i])
					return false;
			return true;
		}

		public String[] Get_ShortDescription(int groupIndex)
		{
			// groupIndex is zero-based for groups 1 and up, because slot 0 holds group 0.
			return ShortDescriptions[groupIndex+1].ToArray();
		}

		public String[] Get_LongDescription(int groupIndex)
		{
			return LongDescriptions[groupIndex+1].ToArray();
		}

		public String Get_Group0ShortDescription(int index)
		{
			return ShortDescriptions[0][index];
		}

		public String Get_Group0LongDescription(int index)
		{
			return LongDescriptions[0][index];
		}
	}
}
