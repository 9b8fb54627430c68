// Thrown by ReadDetails when the saved details cannot be decrypted; the preview shows the message.
using System;

namespace ZalvaRo
{
    public class BadPaddingException : Exception
    {
        public BadPaddingException()
            : base("Your saved login details and settings could not be read. Please enter them again.")
        {
        }
    }
}
