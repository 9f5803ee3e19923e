// Stands in for LCD Smartie: creates mameName.LCDSmartie as LCD Smartie does for a screen line
// $dll(mameName,1,param1,param2) and writes what function1 returns every GetMinRefreshInterval()
// milliseconds, until Ctrl+C. param1 and param2 come from the command line, a missing one empty.
using System;
using System.Threading;
using mameName;

var plugin = new LCDSmartie();
string param1 = args.Length > 0 ? args[0] : "";
string param2 = args.Length > 1 ? args[1] : "";

while (true)
{
    Console.WriteLine(plugin.function1(param1, param2));
    // Read again every pass so the plugin sets the pace; with no MAME running it is 300.
    Thread.Sleep(plugin.GetMinRefreshInterval());
}
