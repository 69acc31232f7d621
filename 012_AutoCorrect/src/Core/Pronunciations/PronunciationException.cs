/*
 * Exception for pronunciation failures. It has the usual set of constructors: empty, message,
 * message with an inner exception, and the protected serialization constructor that goes with the
 * Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace AutoCorrect.Core.Pronunciations
{
    [Serializable]
    public class PronunciationException : Exception
    {
        public PronunciationException()
        {
        }

        public PronunciationException(string message) : base(message)
        {
        }

        public PronunciationException(string message, Exception inner) : base(message, inner)
        {
        }

        protected PronunciationException(
          SerializationInfo info,
          StreamingContext context) : base(info, context)
        {
        }
    }
}
