using System;
using System.IO;
namespace _335Editor
{
	//read new version
	public class GFileReader
	{
		FileStream fStream;
		TextReader sReader;

		String endString;

		public GFileReader(String filePath)
		{
			try
			{
				// The whole file is copied into memory and the stream is disposed when the using
				// block ends, so all later reads come from that copy. FileShare.ReadWrite lets the
				// file open while another process has it open for writing.
				using (fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					sReader = new StringReader(new StreamReader(fStream).ReadToEnd());
				Console.Out.WriteLine("I did this, and found file.");

			}
			catch (FileNotFoundException)
			{
				throw;
			}

		}

		public String next()
		{
			try
			{
				endString = "";
				char c = ' ';
				while (char.IsWhiteSpace(c)) // if there's white space, skip it.
				{
					c = (char)sReader.Read();
				}
				while (!char.IsWhiteSpace(c) && !c.Equals('\uffff'))// read the chars into a string until whitespace again, or the end of the file (Read's -1).
				{
					endString += c.ToString();
					c = (char)sReader.Read();
				}
			}
			catch (Exception)
			{
			}

			return endString;
		}

		public String nextLine()
		{
			try
			{
				// ReadLine returns null once the text is used up, and that null is passed on to
				// the caller.
				endString = sReader.ReadLine();
			}
			catch(Exception)
			{
			}
			return endString;
		}

		public int nextInt()
		{
			return 0;
		}

		public string readString(string stringToRead)
		{
			StreamReader sr = new StreamReader(stringToRead);


			return "";
		}

	}
}
