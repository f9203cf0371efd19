/*
 * Thrown here for unsupported member kinds and for an inconsistent count match. The message puts a
 * fixed banner, built with FmtEx, before the caller's text, and Bitmap creates a new image from an
 * embedded resource stream on each read.
 */
using System;
using System.Drawing;
using Garvanix.Extensions;


namespace Garvanix
{
    public sealed class SpanishInquisitionException : Exception
    {
        public SpanishInquisitionException(string message) : base(BuildMessage(message)) { }

        private static string BuildMessage(string message)
        {
            return "Nobody expects the Spanish Inquisition!!!{N}".FmtEx() +
                "https://vk.com/video-29115409_160910759{N}{N}".FmtEx() +
                "{0}".FmtEx(message);
        }

        public static Bitmap Bitmap
        {
            get { return new Bitmap(typeof(SpanishInquisitionException).Assembly.GetManifestResourceStream("Garvanix.Resources.SpanishInquisition.jpg")); }
        }
    }
}
