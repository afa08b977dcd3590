/*
 * Concrete block type that hands its name, numeric value and image file name straight to
 * MotherBlock.
 */
using System;


namespace _335Editor
{
    class Block : MotherBlock 
    {
        public Block(String name, int value) : base(name, value, name)
        {
            // Does nothing
        }

        public Block(String name, int value, String fileName)            
            : base(name, value, fileName)
        {
            // Does nothing
        }
    
    }
}
