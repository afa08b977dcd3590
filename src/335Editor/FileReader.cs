/*
 * Loads a grid of integers from a text file into the shared map field, which getMap and both
 * readAndReturn overloads return. readFile and readLevel each fill map: readFile splits lines on
 * spaces and writes a diagnostic copy, while readLevel reads lines through GFileReader and
 * GStringReader up to a line holding only ";" and records Width and Height. The file name comes
 * from the constructor or the second readAndReturn overload and is reused by later calls. On any
 * exception either parser replaces map with an empty 0 by 0 array instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace _335Editor
{
    class FileReader
    {
        /// <summary>
        /// Starts empty so getMap returns a zero-sized array, not null, before any read.
        /// </summary>
        private int[,] map = new int[0, 0];
        private int width;
        private int height;
        private String fileName;

        public FileReader(String fileName)
        {
            this.fileName = fileName;
        }

        public int[,] readAndReturn()
        {
            readFile(fileName);
            return map;
        }

        /// <summary>
        /// Replaces the stored file name, so later readAndReturn() or readLevel calls use this file
        /// too.
        /// </summary>
        public int[,] readAndReturn(String fileName)
        {
            this.fileName = fileName;
            readFile(fileName);
            return map;
        }

        /// <summary>
        /// Leaves width and height untouched; only readLevel sets those fields.
        /// </summary>
        public void readFile(String fileName)
        {
            bool fileReadCorrectly = true;
            try 
            {
                FileStream aFile = new FileStream(fileName, FileMode.Open,
                FileAccess.Read);
                StreamReader sr = new StreamReader(aFile);
                List<String> listOfLines = new List<String>();
                int validMapObjs = 0;
                int mapLines = 0;

                using (sr)
                {
                    String line = sr.ReadLine();
                    while (line != null)
                    {
                        mapLines++;
                        listOfLines.Add(line);
                        line = sr.ReadLine();
                    }
                }

                // The column count comes from the first line alone; with RemoveEmptyEntries, "1  2
                // 3" gives 3 despite the double space. An empty file makes listOfLines[0] throw,
                // which ends in the catch with an empty map.
                validMapObjs = listOfLines[0].Split(
                    new Char[] { ' ' },
                    StringSplitOptions.RemoveEmptyEntries).Length;

                map = new int[mapLines, validMapObjs];

                int x = 0;

                for (int i = 0; i < mapLines; i++)
                {
                    // This split keeps the empty strings between repeated spaces, and the check
                    // below skips them so x counts only numbers. A row with more numbers than the
                    // first throws and the catch empties the map, while a shorter row leaves
                    // trailing zeros.
                    String[] words =
                        listOfLines[i].Split(new Char[] { ' ' });
                    int j = 0;
                    while (j < words.Length)
                    {
                        String word = words[j];
                        if (word != "")
                        {
                            map[i, x] = int.Parse(word);
                            x++;
                        }
                        j++;
                    }
                    x = 0;
                }
  
                // Writes the raw lines, the first line again, the dimensions and the parsed grid
                // to a fixed relative path; if that write throws, the catch discards the map
                // already built.
                StreamWriter toFile = new StreamWriter("GameLevels\\FileReadCorrectly.txt");
                foreach (String element in listOfLines)
                {
                    toFile.WriteLine(element);
                }
                toFile.WriteLine();
                toFile.WriteLine(listOfLines[0]);
                toFile.WriteLine();
                toFile.WriteLine("Height = " + mapLines);
                toFile.WriteLine("Width = " + validMapObjs);
                toFile.WriteLine("File Lines List Length: " + listOfLines.Count);
                for (int i = 0; i < map.GetLength(0); i++)
                {
                    for (int j = 0; j < map.GetLength(1); j++)
                    {
                        toFile.Write(map[i, j]);
                    }
                    toFile.WriteLine();
                }
                toFile.Close();
            }
            catch (Exception) 
            {
                fileReadCorrectly = false;
                map = new int[0, 0];
            }
            Console.WriteLine("Read File Correctly = " + fileReadCorrectly);
        }

        public void readLevel()
        {
            try
            {
                GFileReader reader = new GFileReader(fileName);
                String str = reader.nextLine();

                GStringReader strReader = new GStringReader(str);
                List<String> lines = new List<String>();

                width = strReader.getLength();
                height = 1;
                lines.Add(str);
                // The terminating ";" line is consumed but neither stored nor counted in height.
                while (!str.Equals(";"))
                {

                    str = reader.nextLine();
                    if (!str.Equals(";"))
                    {
                        lines.Add(str);
                        height++;
                    }
                }
                map = new int[height, width];

                String word = "";

                // Width is fixed by the first line, so each row reads exactly width entries; an
                // empty word leaves that cell at its default 0.
                for(int y = 0; y < height; y++)
                {
                    GStringReader newStrReader = new GStringReader(lines[y]);
                    for (int x = 0; x < width; x++)
                    {
                        word = newStrReader.next() ;
                        if(!word.Equals(""))
                          map[y, x] = int.Parse(word) ;
                    }
                    
                }
            }
            catch (Exception) 
            {
                Console.Out.WriteLine("Couldn't read the level from file.");
                map = new int[0, 0];
            }

        }
        /// <summary>
        /// Width and Height hold the dimensions from the last readLevel call; setting them does not
        /// resize map.
        /// </summary>
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        public int[,] getMap()
        {
            return map;
        }

    }
}
