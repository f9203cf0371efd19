using System;
using System.ComponentModel;

namespace Garvanix.Diagnostics
{
    public static class DesignTime
    {
        /// <summary>
        /// Runs the action unless the code is being loaded by a forms designer.
        /// </summary>
        public static void DoIfRunningNormally(Action action)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                action();
        }
    }
}
