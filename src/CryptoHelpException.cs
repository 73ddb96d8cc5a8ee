/*
 * Defines an application exception carrying only a caller-supplied message, passed unchanged to
 * ApplicationException.
 */
using System;

namespace renlevik
{
    public class CryptoHelpException : ApplicationException
    {
        public CryptoHelpException(string msg)
          : base(msg)
        {
        }
    }
}
