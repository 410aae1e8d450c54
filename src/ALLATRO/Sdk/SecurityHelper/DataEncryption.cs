/*
 * Turns strings into base64 text and back with AES, using one key derived per instance, so text
 * decrypts only under the same password and salt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ALLATRO.Sdk.SecurityHelper
{
  /// <summary>
  /// AES with a key derived from the password and salt (PBKDF2). Encrypt gives base64 of a fresh
  /// IV followed by the cipher text; Decrypt reverses it.
  /// </summary>
  public class DataEncryption
  {
    private readonly byte[] key;

    public DataEncryption(string password, string salt)
    {
      // PBKDF2 with SHA-256, 10000 rounds and 32 bytes of output, which gives an AES-256 key.
      key = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), 10000, HashAlgorithmName.SHA256, 32);
    }

    public string Encrypt(string plainText)
    {
      using (Aes aes = Aes.Create())
      {
        aes.Key = key;
        // A fresh IV per call makes equal inputs encrypt differently.
        aes.GenerateIV();
        using (var stream = new MemoryStream())
        {
          stream.Write(aes.IV, 0, aes.IV.Length);
          // Disposing the CryptoStream writes the final padded block, which ToArray must include.
          using (var crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
          {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            crypto.Write(bytes, 0, bytes.Length);
          }
          return Convert.ToBase64String(stream.ToArray());
        }
      }
    }

    public string Decrypt(string cipherText)
    {
      byte[] bytes = Convert.FromBase64String(cipherText);
      using (Aes aes = Aes.Create())
      {
        aes.Key = key;
        byte[] iv = new byte[aes.BlockSize / 8];
        // The first 16 bytes (BlockSize 128 / 8) are the IV; input shorter than that throws.
        Array.Copy(bytes, iv, iv.Length);
        aes.IV = iv;
        using (var decryptor = aes.CreateDecryptor())
        {
          byte[] plain = decryptor.TransformFinalBlock(bytes, iv.Length, bytes.Length - iv.Length);
          return Encoding.UTF8.GetString(plain);
        }
      }
    }
  }
}
