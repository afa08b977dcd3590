/*
 * Writes a Level to a text file named by its levelName, in the layout LoadLevel reads back: grid
 * rows of space-separated values, a ";" line, then Enemies, EnemySpawns, PlayerSpawns and
 * Description sections. Enemy counts, the block list size and the description come from Form1.
 * Cells holding the two special spawn values are written as 0 and listed in the spawn sections
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

namespace _335Editor
{
    class SaveLevel
    {
        public static bool save(Level level)
        {
            // StreamWriter creates or overwrites the file at levelName, relative to the current
            // directory unless the name is absolute.
            StreamWriter writer = new StreamWriter(level.levelName);
            Console.Out.WriteLine("Height = " + level.getHeight() + " Width = " + level.getWidth());
            List<Point> monsterSpawnList;
            List<Point> playerSpawnList;
            String description;

            int goblinCount = 0;
            int ratCount = 0;
            int darkWizardCount = 0;
            monsterSpawnList = new List<Point>();
            playerSpawnList = new List<Point>();
            description = "No description";

            int blockMapSize = 0;
            // If a Form1 call throws, the later ones are skipped and keep their defaults; with
            // blockMapSize left at 0 the spawn values looked for become -1 and -2.
            try
            {
                goblinCount = Form1.getGoblinCount();
                ratCount = Form1.getRatCount();
                darkWizardCount = Form1.getDarkWizardCount();
                blockMapSize = Form1.getBlockListBoxSize();
                description = Form1.getDescription();
            }
            catch (Exception)
            {
                Console.Out.WriteLine("Couldn't get the number of enemies.");
            }


            for (int y = 0; y < level.getHeight(); y++)
            {
                for (int x = 0; x < level.getWidth(); x++)
                {
                    // Mirrors loadSpawns, e.g. with a block list size of 10 a cell holding 9
                    // becomes an enemy spawn and one holding 8 a player spawn.
                    if (level.getValue(x, y) == blockMapSize - 1) // special tile for entering a bad guy (EnemySpawn)
                    {
                        // The Point stores the row in X and the column in Y, so each spawn line is
                        // written row then column, the order loadSpawns parses.
                        monsterSpawnList.Add(new Point(y, x));
                        writer.Write("0 ");
                    }
                    else if (level.getValue(x, y) == blockMapSize - 2) // Special tile for entering playerstart (PlayerSpawn)
                    {
                        playerSpawnList.Add(new Point(y, x));
                        writer.Write("0 ");
                    }
                    else
                    {
                        writer.Write(level.getValue(x, y) + " ");
                    }


                }
                writer.WriteLine();
                Console.Out.WriteLine("Y = " + y);
            }
            // load counts height by the lines before this ";", so it must directly follow the last
            // row.
            writer.WriteLine(";");
            writer.WriteLine();
            writer.WriteLine();
            // Tags are written without indentation because the loaders compare whole lines to them
            // exactly; entries get a tab, which the loaders trim or skip as whitespace.
            writer.WriteLine("<Enemies>");
            writer.WriteLine();
            for (int i = 0; i < goblinCount; i++)
            {
                writer.WriteLine("\tGOBLIN");
            }
            for (int i = 0; i < ratCount; i++)
            {
                writer.WriteLine("\tRAT");
            }
            for (int i = 0; i < darkWizardCount; i++)
            {
                writer.WriteLine("\tDARKWIZARD");
            }
            writer.WriteLine();
            writer.WriteLine("</Enemies>");
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("<EnemySpawns>");
            writer.WriteLine();
            foreach (Point p in monsterSpawnList)
            {
                writer.WriteLine("\t" + p.X + " " + p.Y);
            }
            writer.WriteLine();
            writer.WriteLine("</EnemySpawns>");
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("<PlayerSpawns>");
            writer.WriteLine();
            foreach (Point p in playerSpawnList)
            {
                writer.WriteLine("\t" + p.X + " " + p.Y);
            }
            writer.WriteLine();
            writer.WriteLine("</PlayerSpawns>");
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("<Description>");
            writer.WriteLine();
            writer.WriteLine("\t" + description);
            writer.WriteLine();
            writer.WriteLine("</Description>");



            // Closing flushes the written text; an exception while writing leaves save by throwing
            // rather than by returning false.
            writer.Close();
            return true;
        }
    }
}
