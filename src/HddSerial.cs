/*
 * Reads a volume's serial number through the Win32 GetVolumeInformation call and returns it as a
 * decimal string. GetSerial applies this to drive C.
 */
using System;
using System.Runtime.InteropServices;

namespace renlevik
{
    public static class HddSerial
    {
        [DllImport("kernel32.dll")]
        private static extern int GetVolumeInformation(string PathName, string VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, string FileSystemNameBuffer, uint FileSystemNameSize);

        /// <summary>
        /// Appends ":\" to the letter, so "C" becomes "C:\". The call's return value is not
        /// checked, so on failure serNum stays 0 and "0" is returned.
        /// </summary>
        public static string GetVolumeSerial(string strDriveLetter)
        {
            uint serNum = 0;
            uint maxCompLen = 0;
            string volLabel = new string(char.Parse("b"), 256);
            uint volFlags = 0;
            string fileSystemName = new string(char.Parse("a"), 256);
            strDriveLetter += @":\";
            GetVolumeInformation(strDriveLetter, volLabel, (uint)256, ref serNum, ref maxCompLen, ref volFlags, fileSystemName, 256);
            return Convert.ToString(serNum);
        }
        public static string GetSerial()
        {
            return GetVolumeSerial("C");
        }

        /// <summary>
        /// Returns a fixed string without querying any hardware.
        /// </summary>
        public static string GetModel()
        {
            return "NoModel";
        }

    }
}
