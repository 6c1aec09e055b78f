/*
 * Implements Caliburn.Micro's ILog by writing timestamped debug-output lines tagged with the level
 * and the logging type's name. Each method compares a fixed threshold with its level before
 * formatting anything. Info and Warn insert the tag into the caller's format string and then
 * format it with the caller's arguments. Error inserts the exception text directly.
 */
using System;
using System.Diagnostics;
using Caliburn.Micro;

namespace Foundation
{
    public class DebugLogger : ILog
    {
        /// <summary>
        /// Higher threshold values enable more output: 1 allows errors, 2 adds warnings, 3 adds
        /// info.
        /// </summary>
        private enum LOGGING_LEVEL
        {
            ERROR = 1,
            WARN  = 2,
            INFO  = 3
        }
        /// <summary>
        /// With the threshold at 0, every level check fails and no message is written.
        /// </summary>
        private const int _loggingLevel = 0;
        private readonly Type _type;

        public DebugLogger(Type type)
        {
            this._type = type;
        }

        private string CreateLogMessage(string format, params Object[] args)
        {
            // The timestamp uses the round-trip "o" format. The message is then passed through
            // String.Format, so any braces in it are read as placeholders.
            return String.Format("[{0}] {1}", DateTime.Now.ToString("o"), String.Format(format, args));
        }
        
        public void Error(Exception exception)
        {
            if (_loggingLevel >= (int)LOGGING_LEVEL.ERROR)
                Debug.WriteLine(CreateLogMessage(String.Format("[ERROR][{0}]: {1}", _type.Name, exception)));
        }

        public void Info(string format, params object[] args)
        {
            if (_loggingLevel >= (int)LOGGING_LEVEL.INFO)
                Debug.WriteLine(CreateLogMessage(String.Format("[INFO][{0}]: {1}", _type.Name, format), args));
        }

        public void Warn(string format, params object[] args)
        {
            if (_loggingLevel >= (int)LOGGING_LEVEL.WARN)
                Debug.WriteLine(CreateLogMessage(String.Format("[WARN][{0}]: {1}", _type.Name, format), args));
        }
    }
}
