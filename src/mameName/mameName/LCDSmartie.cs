/*
 * Reads the window title of a running emulator process to report its state or the loaded game's
 * name as one short string. function1 turns its first argument into a trim flag for GetMAME, which
 * returns at the first process whose name matches a known emulator; when none matches, it returns
 * a waiting message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace mameName
{
    public class LCDSmartie
    {
        public LCDSmartie()
        {}

        /// <summary>
        /// Only the exact string "1" turns trimming on; any other value, including an empty string,
        /// gives the untrimmed title.
        /// </summary>
        public string function1(string param1, string param2)
        {

            if (param1.Equals("1"))//Trim function at EOTitle.  Example: [Dodonpachi (World 1.01j, 968)], MAME remove all.
                return GetMAME(true);
            else if (param1 != "1")//Do not trim.
                return GetMAME(false);
            else
                return "Not conifgured correctly. See mameName Readme.txt";
        }

        public string GetMAME(bool endTrim)
        {
            // The loop returns at the first matching process, so if several emulators run, the
            // enumeration order decides which title is used.
            foreach (Process theprocess in Process.GetProcesses())
            {
                // Lower-casing the name makes the match case-insensitive.
                if (theprocess.ProcessName.ToLower().Equals("mame") || theprocess.ProcessName.ToLower().Equals("mame64"))
                {
                    string mcur = theprocess.MainWindowTitle;

                    if (mcur.Contains("No Driver Loaded"))
                        return "MAME Ready.";
                    else if (mcur.Contains("MAME: ") && endTrim)
                    {
                        // Removing six characters drops the "MAME: " prefix, and the appended
                        // space keeps a trailing separator. For example, "MAME: Dodonpachi (World
                        // 1.01j, 968)" gives " (" at index 10, and Substring(0, 11) returns
                        // "Dodonpachi ".
                        string ecur = mcur.Remove(0, 6) + " ";

                        // " (" is tested before " [", so a parenthesis cut wins even when a
                        // bracket comes earlier.
                        if (ecur.Contains(" ("))
                            return ecur.Substring(0, ecur.IndexOf(" (") + 1);
                        else if (ecur.Contains(" ["))
                            return ecur.Substring(0, ecur.IndexOf(" [") + 1);
                        else
                            return ecur;
                    }
                    else if (mcur.Contains("MAME: ") && !endTrim)
                        return mcur.Remove(0, 6) + " ";
                    else
                        return "Loading...";
                }
                else if (theprocess.ProcessName.ToLower().Equals("mameuifx") || theprocess.ProcessName.ToLower().Equals("mameuifx64") || theprocess.ProcessName.ToLower().Equals("arcade32") || theprocess.ProcessName.ToLower().Equals("arcade64"))
                {
                    string mcur = theprocess.MainWindowTitle;

                    // These front-end titles mean no game is loaded yet.
                    if (mcur.Contains("MAMEUIFX") || mcur.Contains("ARCADE64") || mcur.Contains("ARCADE32"))
                        return "MAMEUIFX Ready.";
                    else if (mcur.Contains("MAME: ") && endTrim)
                    {
                        string ecur = mcur.Remove(0, 6) + " ";

                        if (ecur.Contains(" ("))
                            return ecur.Substring(0, ecur.IndexOf(" (") + 1);
                        else if (ecur.Contains(" ["))
                            return ecur.Substring(0, ecur.IndexOf(" [") + 1);
                        else
                            return ecur;
                    }
                    else if (mcur.Contains("MAME: ") && !endTrim)
                        return mcur.Remove(0, 6) + " ";
                    else
                        return "Loading...";
                }
            }

            // Reached only when no process name matched.
            return "Waiting for MAME.";
        }

        public int GetMinRefreshInterval()
        {
            return 300;
        }
    }
}
