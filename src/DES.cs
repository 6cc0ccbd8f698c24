using System;
using System.Security.Cryptography;
using System.Text;

// The game's DES text cipher: the password that the game keeps in PlayerPrefs "T3.PWD", as Base64.
public class DES
{
    const string mKey = "T3xyjKey";
    const string mIV = "T3xyj_IV";

    public static string DecryptDES(string decryptString)
    {
        using (var des = System.Security.Cryptography.DES.Create())
        {
            byte[] input = Convert.FromBase64String(decryptString);
            byte[] output = des.CreateDecryptor(Encoding.UTF8.GetBytes(mKey), Encoding.UTF8.GetBytes(mIV)).TransformFinalBlock(input, 0, input.Length);
            return Encoding.UTF8.GetString(output);
        }
    }
}
