/*
 * Encrypts and decrypts strings with Triple DES in ECB mode with PKCS7 padding, keyed by the MD5
 * hash of the passphrase's UTF-8 bytes. Encryption returns Base64 text, which decryption reverses
 * when given the same passphrase. On an exception both methods log it through WebErrorLog;
 * encryption then returns an empty string, while decryption returns its input unchanged.
 */
using PacketParser.Entities;
using System;
using System.Security.Cryptography;
using System.Text;

namespace PacketParser
{
    public class Encryption
    {
        public static string EncryptData(string message, string pass)
        {
            try
            {
                var data = Encoding.UTF8.GetBytes(message);
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    // MD5 yields 16 bytes, which TripleDES takes as a two-part key.
                    var key = md5.ComputeHash(Encoding.UTF8.GetBytes(pass));
                    using (var tripDes = new TripleDESCryptoServiceProvider() { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
                    {
                        var transform = tripDes.CreateEncryptor();
                        var results = transform.TransformFinalBlock(data, 0, data.Length);
                        return Convert.ToBase64String(results);
                    }
                }
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); return "";}
        }
        public static string DecryptString(string message, string pass)
        {
            // Records the last stage reached, so the catch block can log where decryption failed.
            var step = 0;
            try
            {
                step = 1;
                // Null or empty input returns an empty string before any key is derived.
                if (string.IsNullOrEmpty(message))
                    return "";
                step = 2;
                var utf8 = new UTF8Encoding();
                step = 3;
                var md5 = new MD5CryptoServiceProvider();
                step = 4;
                var key = md5.ComputeHash(utf8.GetBytes(pass));
                step = 5;
                var tripdes = new TripleDESCryptoServiceProvider() { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
                step = 6;
                // Input that is not valid Base64 throws here, so the catch returns it as-is.
                var data = Convert.FromBase64String(message);
                step = 7;
                byte[] result;
                step = 8;
                try
                {
                    step = 9;
                    var transform = tripdes.CreateDecryptor();
                    step = 10;
                    result = transform.TransformFinalBlock(data, 0, data.Length);
                    step = 11;
                }
                finally
                {
                    // Runs even when TransformFinalBlock throws, as it can on a padding mismatch
                    // from a different passphrase.
                    step = 12;
                    tripdes.Clear();
                    step = 13;
                    md5.Clear();
                    step = 14;
                }
                step = 15;
                return utf8.GetString(result);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"NewLog//Line:{step}//message:{message ?? "Null!!!!"}");
                return message;
            }
        }
    }
}
