using System;
using System.Security.Cryptography;
using System.Text;

namespace renlevik
{
    /// <summary>
    /// Password hashing for the user tables: USERTABLE.USERPASSWORD and LOCAL_USER.USER_PASSWORD hold
    /// the MD5 of the password as 32 lower-case hex digits (the seeded admin is md5("admin")).
    /// </summary>
    public static class HashPassword
    {
        /// <summary>
        /// Returns the MD5 of the text's UTF-8 bytes as lower-case hex. UTF-8 gives the same bytes as
        /// ASCII for plain passwords and does not change with the machine's code page.
        /// </summary>
        public static string getMd5Hash(string sInput)
        {
            using (MD5 md5Hasher = MD5.Create())
            {
                byte[] bData = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(sInput ?? ""));
                StringBuilder sbHash = new StringBuilder(bData.Length * 2);
                for (int iCount = 0; iCount < bData.Length; iCount++)
                {
                    sbHash.Append(bData[iCount].ToString("x2"));
                }
                return sbHash.ToString();
            }
        }
    }
}
