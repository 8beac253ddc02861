/*
 * Loads a text file into a string array in two reads: the first counts the lines, the array is
 * sized to that count, and the second read stores them. The count sits in a static field shared by
 * all instances, and callers then fetch lines by index.
 */
using System;
using System.IO;

namespace CineToVidPro
{
	public class AvsSkeleton
	{
		public string [] avsLines;
		public static int theAvsSkeletonLineCount;
		public string theAvsSkeletonPath = "";
		
		public void CreateAvsSkeletonFile(string avsFilePath, bool skeletonType)
		{
			if(skeletonType)
			{
				theAvsSkeletonPath = avsFilePath + "01_AvsNoSkeleton.txt";
			}
			else
			{
				theAvsSkeletonPath = avsFilePath + "00_AvsSkeleton.txt";
			}
			
			if(File.Exists(theAvsSkeletonPath))
			{
				theAvsSkeletonLineCount = ReadSkeletonFile(theAvsSkeletonPath, false);
				avsLines = new string[theAvsSkeletonLineCount];
				// A second count that differs from the first means the file changed between the
				// two reads.
				if(ReadSkeletonFile(theAvsSkeletonPath, true) != theAvsSkeletonLineCount)
				{
					Console.WriteLine(MSG.M[40]);
					return;
				}
			}
			else
			{
				Console.WriteLine(MSG.M[41] + theAvsSkeletonPath + MSG.M[42]);
			}
		}
		
		public int ReadSkeletonFile(string aAvsSkeletonPath, bool storeEntries)
		{
			string line = " ";
			StreamReader sr = null;
			bool eof = false; 
			sr = new StreamReader(aAvsSkeletonPath);
			// Reset on each read so the count starts at zero; it also serves as the store index.
			theAvsSkeletonLineCount=0;
			while (!eof)
			{
				line = sr.ReadLine();
				if (line == null)
				{
					eof = true;  
				}
				else
				{
					if (storeEntries)
					{
						avsLines[theAvsSkeletonLineCount] = line;
					}
					theAvsSkeletonLineCount++;
				}
			}
			sr.Close();
			sr.Dispose();
			return theAvsSkeletonLineCount; 
		}
		
		public string GetAvsSkeletonLine(int i)
		{
			return avsLines[i];
		}
		
		public int GetAvsSkeletonLength()
		{
			return theAvsSkeletonLineCount;
		}
	}
}
