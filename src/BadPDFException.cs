// Thrown when a PDF cannot be read for splitting; Program.Main shows its message and ends.
using System;

namespace ZalvaRo
{
    public class BadPDFException : Exception
    {
        public BadPDFException(Exception inner)
            : base(inner.Message, inner)
        {
        }

        public BadPDFException(string message)
            : base(message)
        {
        }
    }
}
