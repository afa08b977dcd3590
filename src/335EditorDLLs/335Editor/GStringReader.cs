using System;
using System.IO;
namespace _335Editor
{
	public class GStringReader
	{
		StringReader reader;
		String endString; // temporary storage for a new string until it is complete to get returned to the user.
		String mainString; // the input given to read

		char temp; // temp for while moving through the string

		public GStringReader(String stringToRead)
		{
			mainString = stringToRead;
			// The appended token makes next() return "" at the end of the input, which callers
			// treat as the end. mainString keeps the input without it.
			stringToRead += " %BREAK%"; // Cheat it so that we will end when we come to the actual end.
			reader = new StringReader(stringToRead);
		}

		/// <summary>
		/// Consumes tokens from the same reader, so next() returns "" afterwards. Example: "1 2 3"
		/// gives 3.
		/// </summary>
		public int getLength()
		{
			int length = 0;
			String e = next();
			while (!e.Equals(""))
			{
				length++;
				try
				{
					e = next();
				}
				catch(Exception)
				{
				}
			}
			return length;
		}

		public String next()
		{
			try
			{
				endString = "";
				temp = ' ';
				while (temp.Equals(' ') || char.IsWhiteSpace(temp)) // if there's white space, skip it.
				{
					temp = (char)reader.Read();
				}
				// Only a plain space or the end ends a token, so "a\tb" is read as one token.
				while (!temp.Equals(' ') && !temp.Equals('\uffff'))// read the chars into a string until whitespace again, or the end of the string (Read's -1).
				{
					endString += temp.ToString();
					temp = (char)reader.Read();
					// An input word that is itself "%BREAK%" also ends reading early.
					if (endString.Equals("%BREAK%"))
						return "";
				}			
			}
			catch (Exception)
			{
			}

			return endString;
		}
	}
}
