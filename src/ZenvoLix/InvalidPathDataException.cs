/*
 * Thrown when SVG path data has parameter counts the parser rejects.
 */
using System;

namespace ZenvoLix
{
    public class InvalidPathDataException : Exception
    {
        public InvalidPathDataException() : base("Invalid Path Data in SVG")
        {

        }
    }
}
