using System;
using System.Collections;
namespace SharpSwordPC
{
    /// <summary>
    /// Holds the program's settings in one static Hashtable keyed by name, with typed getters that
    /// convert or cast the stored object. Nothing here creates the table, so config must be
    /// assigned before any getter runs.
    /// </summary>
    static class Settings
    {
        public static Hashtable config;

        //*********************************************************************************
        public static String GetString(String aKey)
        {
            // A missing key yields null, and ToString on it throws a NullReferenceException.
            return config[aKey].ToString();
        }

        //*********************************************************************************
        public static int GetInt(String aKey)
        {
            // Converts through Int16, so values outside -32768 to 32767 throw an
            // OverflowException; a missing key gives 0.
            return System.Convert.ToInt16(config[aKey]);
        }

        //*********************************************************************************
        public static int GetInt32(String aKey)
        {
            // Full 32-bit range, which ARGB colour values need.
            return System.Convert.ToInt32(config[aKey]);
        }

        //*********************************************************************************
        public static double GetDouble(String aKey)
        {
            return System.Convert.ToDouble(config[aKey]);
        }

        //*********************************************************************************
        public static Array GetArray(String aKey)
        {
            // Direct casts return null for a missing key and throw an InvalidCastException when
            // the stored type differs.
            return (Array)config[aKey];
        }

        //*********************************************************************************
        public static String[] GetStringArray(String aKey)
        {
            return (String[])config[aKey];
        }
        
        //*********************************************************************************
        public static int[] GetIntArray(String aKey)
        {
            return (int[])config[aKey];
        }
        
        //*********************************************************************************
        public static ArrayList GetArrayList(String aKey)
        {
            return (ArrayList)config[aKey];
        }
        
        //*********************************************************************************
        public static Hashtable GetHashtable(String aKey)
        {
            return (Hashtable)config[aKey];
        }

        //*********************************************************************************
        public static bool GetBool(String aKey)
        {
            // Unboxing null throws, so bool keys must be present; Bible.GetVerses seeds split and
            // renumber to false for this reason.
            return (bool)config[aKey];
        }
    }
}
