/*
 * Abstract base for editor blocks that stores a name, an integer value and an image file name, and
 * loads the image from that file during construction.
 */
using System;
using System.Drawing;
using System.IO;


namespace _335Editor
{
    abstract class MotherBlock
    {
        private String name;
        private String imageName;
        private int value;
        private Image image;

        /// <summary>
        /// Uses the name itself as the image file name.
        /// </summary>
        public MotherBlock(String name, int value)
            : this(name, value, name)
        {
        }

        public MotherBlock(String name, int value, String imageName)
        {
            this.name = name;
            this.value = value;
            this.imageName = imageName;
            loadImage(imageName);
        }

        /// <summary>
        /// A missing file leaves image null, so getBlockTexture can return null; other exceptions
        /// from Image.FromFile reach the constructor's caller.
        /// </summary>
        private void loadImage(String fileName)
        {
            try
            {
                image = Image.FromFile(fileName);
            }
            catch (FileNotFoundException)
            {
                Console.Out.WriteLine("Couldn't find image file.");
            }
        }
            
        public Image getBlockTexture()
        {
            return image;
        }

        public String getName()
        {
            return name;
        }

        public int getValue()
        {
            return value;
        }

        public String getImageName()
        {
            return imageName;
        }

        public override String ToString()
        {
            return "Name: " + name + ", Value: " + value;
        }
    }
}
