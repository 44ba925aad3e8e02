// Stand-in for Small Basic's runtime library: only the members that the lathe program calls, with the
// console in place of the text window.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        // A value never assigned, and text that is not a number (such as an empty line), count as 0.
        internal decimal Number
        {
            get
            {
                decimal number;
                decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                return number;
            }
        }

        public static implicit operator Primitive(string text)
        {
            return new Primitive(text);
        }

        public static implicit operator Primitive(decimal number)
        {
            return new Primitive(number.ToString(CultureInfo.InvariantCulture));
        }

        public static Primitive operator +(Primitive left, Primitive right)
        {
            return left.Number + right.Number;
        }

        public static Primitive operator -(Primitive left, Primitive right)
        {
            return left.Number - right.Number;
        }

        public static Primitive operator -(Primitive value)
        {
            return -value.Number;
        }

        public static bool operator ==(Primitive left, Primitive right)
        {
            return left.Number == right.Number;
        }

        public static bool operator !=(Primitive left, Primitive right)
        {
            return left.Number != right.Number;
        }

        public static bool operator <(Primitive left, Primitive right)
        {
            return left.Number < right.Number;
        }

        public static bool operator >(Primitive left, Primitive right)
        {
            return left.Number > right.Number;
        }

        public static bool operator <=(Primitive left, Primitive right)
        {
            return left.Number <= right.Number;
        }

        public static bool operator >=(Primitive left, Primitive right)
        {
            return left.Number >= right.Number;
        }

        public override bool Equals(object obj)
        {
            return obj is Primitive other && this == other;
        }

        public override int GetHashCode()
        {
            return Number.GetHashCode();
        }

        public override string ToString()
        {
            return text ?? "";
        }
    }

    public static class File
    {
        // Line lineNumber (1 is the first) of the file, or the empty value where the file or the line is
        // not there. Backslashes in the path stand for the directory separator.
        public static Primitive ReadLine(Primitive filePath, Primitive lineNumber)
        {
            string path = filePath.ToString().Replace('\\', Path.DirectorySeparatorChar);
            if (!System.IO.File.Exists(path))
            {
                return "";
            }
            return System.IO.File.ReadLines(path).ElementAtOrDefault((int)lineNumber.Number - 1) ?? "";
        }
    }

    public static class TextWindow
    {
        public static void PauseIfVisible()
        {
            if (!Console.IsInputRedirected)
            {
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey(true);
            }
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    // A console program has no window to set up at the start or to wait for at the end.
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
        }
    }
}
