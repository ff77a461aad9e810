using System;
using LormeDor.Front.LorvoVik;
using Resto.Front.Api;

// Plays the host's part: loads the plug-in, presses each caption given on the command line, unloads it.
internal static class Program
{
    private static void Main(string[] captions)
    {
        var host = new StandInHost(Console.Out);
        var plugin = new SmartomatoPlugin();
        foreach (var caption in captions)
        {
            host.Press(caption);
        }
        plugin.Dispose();
    }
}
