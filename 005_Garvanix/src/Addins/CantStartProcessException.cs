/*
 * Exception raised when a process cannot be started. Its message lists the file name, arguments
 * and working directory taken from the given start settings.
 */
using System;
using System.Diagnostics;
using Garvanix.Extensions;

namespace Garvanix.Addins
{
    public sealed class CantStartProcessException : Exception
    {
        /// <summary>
        /// Holds the start settings that failed, so a handler can inspect them after catching the
        /// exception.
        /// </summary>
        public readonly ProcessStartInfo StartInfo;

        public CantStartProcessException(ProcessStartInfo startInfo)
            : base(GetMessage(startInfo))
        {
            StartInfo = startInfo;
        }

        private static string GetMessage(ProcessStartInfo startInfo)
        {
            return StringExtensions.FmtEx(
                "Failed to start process:{N}{N}File: {0}{N}Arguments: {1}{N}Working directory: {2}",
                startInfo.FileName,
                startInfo.Arguments,
                startInfo.WorkingDirectory);
        }
    }
}
