/*
 * Holds a grid of integer tile values for one level, addressed either by column and row or by
 * pixel position, which is divided by a fixed 32-pixel block size to find the cell. The grid is
 * stored row first, so every accessor swaps its x and y arguments into [y, x].
 */
using System;

namespace _335Editor
{
    class Level
    {
        string levelNameValue;
        /// <summary>
        /// Indexed [row, column] and allocated only in a constructor, so width and height stay
        /// fixed for the life of the level.
        /// </summary>
        int[,] map;
        int width;
        int height;
        int blockSize;
        public string levelName
        {
            get { return levelNameValue; }
            set { levelNameValue = value; }
        }

        public Level(int size)
        {
            levelName = "newLevel";
            width = size;
            height = size;
            blockSize = 32;
            map = new int[height, width];
        }

        public Level(int width, int height)
        {
            levelName = "newLevel";
            this.width = width;
            this.height = height;
            blockSize = 32;
            map = new int[height, width];
        }

        public int getValue(int x, int y)
        {
            return map[y, x];
        }

        public int getValue(float x, float y)
        {
            // Pixel coordinates are divided by blockSize and truncated, e.g. x = 70, y = 40 reads
            // map[1, 2]; unlike setValue, an out-of-range position throws here.
            return map[(int)(y / blockSize), (int)(x / blockSize)];
        }

        public bool setValue(int x, int y, int value)
        {
            try
            {
                // Negative or too large indices throw, and that is reported by returning false
                // with the map unchanged.
                map[y, x] = value;
                return true;
            }
            catch (IndexOutOfRangeException)
            {
                Console.Out.WriteLine("Index out of bounds.");
                return false;
            }
        }

        public bool setValue(float x, float y, int value)
        {
            try
            {
                map[(int)(y / blockSize), (int)(x / blockSize)] = value;
                return true;
            }
            catch (IndexOutOfRangeException)
            {
                Console.Out.WriteLine("Index out of bounds.");
                return false;
            }
        }

        public int getWidth()
        {
            return width;
        }

        public int getHeight()
        {
            return height;
        }

        public int[,] getMap()
        {
            // Returns the grid array itself, so writes through it change this level.
            return map;
        }

        public int getBlockSize()
        {
            return blockSize;
        }

    }
}
