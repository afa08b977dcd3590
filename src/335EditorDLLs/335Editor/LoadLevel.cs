/*
 * Parses the plain-text level file that SaveLevel writes: a grid of space-separated integers ended
 * by a line holding only ";", followed by tagged sections for enemies, enemy spawns, player spawns
 * and a description. Each method opens the file afresh with GFileReader, reads lines until an
 * exact tag line, then splits the following lines into words with GStringReader. loadSpawns marks
 * cells of a Level passed in, such as the one load returns. Every method catches any exception,
 * prints a message and returns null or whatever it has gathered so far.
 */
using System;
using System.IO;
using System.Linq;

namespace _335Editor
{
    class LoadLevel
    {
        /// <summary>
        /// Reads the file twice: a first pass counts width from the first line's words and height
        /// from the lines before ";", then the file is reopened, since GFileReader cannot rewind,
        /// and a second pass parses the values.
        /// </summary>
        public static Level load(String fileName)
        {
            try
            {
                GFileReader fileReader = new GFileReader(fileName);
                Level level;

                int width = 0;
                int height = 0;

                string line = fileReader.nextLine();
                bool counting = true; // alternate between counting our width, and then as we go through the rest of the file.
                // A file with no ";" line makes nextLine return null at its end, so Equals throws
                // and load returns null.
                while (!line.Equals(";")) // counting through the very first line
                {
                    if (counting)
                    {
                        GStringReader rowReader = new GStringReader(line);
                        String tile = rowReader.next();
                        while (tile != "")
                        {
                            width++;
                            tile = rowReader.next();
                        }
                        counting = false;
                    }
                    line = fileReader.nextLine();
                    line.Split(' ');
                    // Counts each line before ";", so for lines "1 2 3", "4 5 6", ";" the first
                    // pass ends with width 3 and height 2.
                    height++;
                }
                // Width stays 0 when the first line is ";" or holds no words.
                if (width == 0)
                    return null;
                level = new Level(width, height);
  


                fileReader = new GFileReader(fileName);
                line = fileReader.nextLine();
                for (int y = 0; y < height; y++)
                {
                    GStringReader rowReader = new GStringReader(line);
                    String tile = rowReader.next();
                    for (int x = 0; x < width; x++)
                    {
                        // Only the first width words of each row are used; a shorter row makes
                        // next return "", int.Parse throws, and the whole load returns null.
                        level.setValue(x, y, int.Parse(tile));
                        tile = rowReader.next();
                    }
                    line = fileReader.nextLine();
                }
                return level;
            }
            catch (Exception)
            {
                Console.Out.WriteLine("Something went wrong while loading blocks from file.");
                return null;
            }
        }

        /// <summary>
        /// Returns counts at index 0 for goblins, 1 for rats and 2 for dark wizards. Lines between
        /// the tags are trimmed and uppercased, so "\tgoblin" counts and unknown names are skipped,
        /// but the tag lines themselves are compared untrimmed. A missing tag ends the read through
        /// an exception and the counts gathered so far are returned.
        /// </summary>
        public static int[] loadEnemies(String fileName)
        {
            int[] enemyCounters = new int[3];
            try
            {
                GFileReader fileReader = new GFileReader(fileName);
                String s = fileReader.nextLine();
                s.Split(' ');

                while (s != "<Enemies>")
                {
                    s = fileReader.nextLine(); // keep reading until we find the <enemies> tag.
                    s.Split(' ');
                }
                s = fileReader.nextLine();
                s.Split(' ');

                while (s != "</Enemies>")
                {
                    if (s != "")
                    {
                        s = s.Trim().ToUpper();
                        if (s == "GOBLIN")
                        {
                            Console.Out.WriteLine("Found goblin");
                            enemyCounters[0]++;
                        }
                        else if (s == "RAT")
                        {
                            Console.Out.WriteLine("Found Rat");
                            enemyCounters[1]++;
                        }
                        else if (s == "DARKWIZARD")
                        {
                            Console.Out.WriteLine("Found dark wizard");
                            enemyCounters[2]++;
                        }
                        
                    }

                    s = fileReader.nextLine();
                    s.Split(' ');
                }
                return enemyCounters;
            }
            catch (Exception)
            {
                Console.Out.WriteLine("Couldn't load the enemies.");
            }
            return enemyCounters;
        }

        public static Level loadSpawns(String fileName, Level map)
        {
            try
            {
                GFileReader fileReader = new GFileReader(fileName);
                String s = fileReader.nextLine();
                s.Split(' ');

                while (s != "<EnemySpawns>")
                {
                    s = fileReader.nextLine(); // keep reading until we find the <spawns> tag.
                    s.Split(' ');
                }

                s = fileReader.nextLine();
                // The reader is always built from the line just read, so sr matches s whenever the
                // loop body runs.
                GStringReader sr = new GStringReader(s);
                s.Split(' ');

                while (s != "</EnemySpawns>")
                {
                    if (s != "")
                    {
                        // Each spawn line holds the row first, then the column, so "3 5" marks
                        // cell x = 5, y = 3 with one less than Form1.getBlockListBoxSize(), the
                        // value SaveLevel turns back into enemy spawn entries; an out-of-range
                        // cell makes setValue return false and is skipped.
                        int y = int.Parse(sr.next());
                        int x = int.Parse(sr.next());
                        map.setValue(x, y, Form1.getBlockListBoxSize() - 1);
                    }

                    s = fileReader.nextLine();
                    sr = new GStringReader(s);
                    s.Split(' ');
                }

                // Reopening the file makes the search for <PlayerSpawns> start again at the top.
                fileReader = new GFileReader(fileName);
                s = fileReader.nextLine();
                s.Split(' ');

                while (s != "<PlayerSpawns>")
                {
                    s = fileReader.nextLine(); // keep reading until we find the <spawns> tag.
                    s.Split(' ');
                }

                s = fileReader.nextLine();
                sr = new GStringReader(s);
                s.Split(' ');

                while (s != "</PlayerSpawns>")
                {
                    if (s != "")
                    {
                        int y = int.Parse(sr.next());
                        int x = int.Parse(sr.next());
                        // Player spawns use the value two less than the block list size, again
                        // matching SaveLevel.
                        map.setValue(x, y, Form1.getBlockListBoxSize() - 2);
                    }

                    s = fileReader.nextLine();
                    sr = new GStringReader(s);
                    s.Split(' ');
                }

                return map;
            }
            catch (Exception)
            {
                // The map comes back with any spawns marked before the failure.
                Console.Out.WriteLine("Couldn't load the spawn locations into the map.");
                return map;
            }
        }
        
        /// <summary>
        /// Joins every word between the Description tags into one string, each word preceded by a
        /// space, so "\tA dark cave" gives " A dark cave"; a line's words end when GStringReader
        /// reaches the end marker it appends and returns "".
        /// </summary>
        public static String loadLevelDescription(String fileName)
        {
            String des = "";
            try
            {
                GFileReader fileReader = new GFileReader(fileName);
                String s = fileReader.nextLine();
                s.Split(' ');

                while (s != "<Description>")
                {
                    s = fileReader.nextLine(); // keep reading until we find the <Description> tag.
                    s.Split(' ');
                }

                s = fileReader.nextLine();
                GStringReader sr = new GStringReader(s);
                s.Split(' ');

                while (s != "</Description>")
                {
                    if (s != "")
                    {
                        String word = sr.next();
                        while (word != "")
                        {
                            des = des + " " + word;
                            word = sr.next();
                        }

                    }
                    s = fileReader.nextLine();
                    sr = new GStringReader(s);
                    s.Split(' ');
                }
                return des;
            }
            catch (Exception)
            {
                Console.Out.WriteLine("Couldn't load the player spawn locations.");
                return des;
            }
        }

    }
}
