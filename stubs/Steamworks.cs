// Stand-in for Steamworks (sign-in and achievements service): no Steam client here, so it is never initialized and keeps achievements in memory.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamManager
    {
        public static bool Initialized { get { return false; } }
    }

    public static class SteamFriends
    {
        public static string GetPersonaName() { return Environment.UserName; }
    }

    public static class SteamUserStats
    {
        static readonly HashSet<string> achieved = new HashSet<string>();

        public static bool SetAchievement(string name) { achieved.Add(name); return true; }

        public static bool GetAchievement(string name, out bool achievedValue)
        {
            achievedValue = achieved.Contains(name);
            return true;
        }

        public static bool StoreStats() { return true; }
    }

    public static class SteamAPI
    {
        public static void Shutdown() { }
    }
}
