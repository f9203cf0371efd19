/*
 * Runs a process to completion with stdout and stderr redirected, forwards each line to a callback
 * and returns the exit code. Two event handlers feed the callbacks. Each handler signals its own
 * wait handle when its stream ends, and the calling thread waits on both handles after the process
 * exits.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Garvanix.Addins
{
    public static class ProcessAddins
    {
        public static int RunWithOutputRedirect(
            ProcessStartInfo startInfo,
            Action<string> onOutputDataReceived,
            Action<string> onErrorDataReceived)
        {
            // These settings are written onto the caller's object. Redirection requires
            // UseShellExecute to be false.
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardError = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.UseShellExecute = false;

            using (var process = new Process())
            using (var outputWaitHandle = new AutoResetEvent(false))
            using (var errorWaitHandle = new AutoResetEvent(false))
            {
                process.StartInfo = startInfo;

                process.OutputDataReceived += (sender, e) =>
                {
                    // A null line marks the end of the stream.
                    if (e.Data != null)
                    {
                        onOutputDataReceived(e.Data);
                    }
                    else
                    {
                        outputWaitHandle.Set();
                    }
                };

                process.ErrorDataReceived += (sender, e) =>
                {
                    if (e.Data != null)
                    {
                        onErrorDataReceived(e.Data);
                    }
                    else
                    {
                        errorWaitHandle.Set();
                    }
                };

                if (!process.Start())
                {
                    throw new CantStartProcessException(startInfo);
                }

                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                process.WaitForExit();
                // Waiting for both end-of-stream signals ensures no callback for either stream is
                // still pending when the exit code is returned.
                outputWaitHandle.WaitOne();
                errorWaitHandle.WaitOne();

                return process.ExitCode;
            }
        }
    }
}
