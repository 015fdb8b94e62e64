using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quabedor.Fingerprint.Core
{
	/// <summary>
	/// Symmetric encrypt/decrypt from MS examples.
	/// </summary>
	public class Crypto
	{
		public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
		{
			// Create a memory stream.
			MemoryStream ms = new MemoryStream();

			// Create a CryptoStream using the memory stream and the 
			// Rijndael algorithm. 
			// Create a Rijndael object
			// with the specified key and IV. 
			Rijndael alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;
			CryptoStream cs = new CryptoStream(ms, 
				alg.CreateEncryptor(), CryptoStreamMode.Write);

			// Write the Data to the stream.
			cs.Write(clearData, 0, clearData.Length);
			cs.Close();

			// Get the Encrypted data.
			return ms.ToArray();
		}

		public static string Encrypt( string clearText, string Password )
		{
			byte[] cipherData = Encrypt( Encoding.Unicode.GetBytes( clearText ), Password );

			return Convert.ToBase64String( cipherData );
		}

		public static byte[] Encrypt( byte[] clearData, string Password )
		{
			// We are using Salt to make it harder to guess our key
			// using a dictionary attack.
			byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

			// Generate the key from a random password using PasswordDeriveBytes
			// which uses the PBKDF1 algorithim
			// and using the MD5 Hash algorithim.
			// PasswordDeriveBytes does not respect empty bytes so I use ASCII.
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(
				Password,Salt);

			// Create a byte array of the Bytes of the password key. 
			return Encrypt(
				clearData, pdb.GetBytes(32), pdb.GetBytes(16) );
		}

		public static void Encrypt( string fileIn, string fileOut, string Password )
		{
			// First we are going to open the file streams.
			using( FileStream fsIn = new FileStream(fileIn, 
				FileMode.Open, FileAccess.Read) )
			using( FileStream fsOut = new FileStream(fileOut, 
					   FileMode.Create, FileAccess.Write) )
			{
				// We are using Salt to make it harder to guess our key
				// using a dictionary attack.
				byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

				// Generate the key from the random password.  
				PasswordDeriveBytes pdb = new PasswordDeriveBytes(
					Password,Salt);

				// Create a Rijndael object
				// with the specified key and IV. 
				Rijndael alg = Rijndael.Create();
				alg.Key = pdb.GetBytes(32);
				alg.IV = pdb.GetBytes(16);

				// Create a CryptoStream using the FileStream 
				// and the passed key and initialization vector (IV).
				CryptoStream cs = new CryptoStream(fsOut, 
					alg.CreateEncryptor(), CryptoStreamMode.Write);

				// Read the FileStream and write it to CryptoStream. 
				int bufferLen = 4096;
				byte[] buffer = new byte[bufferLen];
				int bytesRead;
				do
				{
					bytesRead = fsIn.Read(buffer, 0, bufferLen);
					cs.Write(buffer, 0, bytesRead);
				} while(bytesRead != 0);
				cs.Close();
				fsIn.Close();
			}
		}

		//Decrypt---------------------------------------------------------
		public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
		{
			// Create a memory stream.
			MemoryStream ms = new MemoryStream();

			// Create a Rijndael object
			// with the specified key and IV. 
			Rijndael alg = Rijndael.Create();
			alg.Key = Key;
			alg.IV = IV;

			// Create a CryptoStream using the memory stream and the 
			// Rijndael key and initialization vector (IV). 
			CryptoStream cs = new CryptoStream(ms, 
				alg.CreateDecryptor(), CryptoStreamMode.Write);

			// Write the encrypted Data to the stream.
			cs.Write(cipherData, 0, cipherData.Length);
			cs.Close();

			// Get the decrypted data.
			return ms.ToArray();
		}

		public static string Decrypt( string cipherText, string Password )
		{
			byte[] cipherData = Convert.FromBase64String( cipherText );

			byte[] decipheredData = Decrypt( cipherData, Password );

			return Encoding.Unicode.GetString( decipheredData );
		}

		public static byte[] Decrypt( byte[] cipherData, string Password )
		{
			// We are using Salt to make it harder to guess our key
			// using a dictionary attack.
			byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

			// Generate the key from a random password using PasswordDeriveBytes
			// which uses the PBKDF1 algorithim
			// and using the MD5 Hash algorithim.
			// PasswordDeriveBytes does not respect empty bytes so I use ASCII.
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(
				Password,Salt);

			// Create a byte array of the Bytes of the password key. 
			return Decrypt(
				cipherData, pdb.GetBytes(32), pdb.GetBytes(16) );
		}

		public static void Decrypt( string fileIn, string fileOut, string Password )
		{
			// First we are going to open the file streams.
			using( FileStream fsIn = new FileStream(fileIn, 
				FileMode.Open, FileAccess.Read) )
			using( FileStream fsOut = new FileStream(fileOut, 
					   FileMode.Create, FileAccess.Write)	)
			{
				// We are using Salt to make it harder to guess our key
				// using a dictionary attack.
				byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

				// Generate the key from the random password.  
				PasswordDeriveBytes pdb = new PasswordDeriveBytes(
					Password,Salt);

				// Create a Rijndael object
				// with the specified key and IV. 
				Rijndael alg = Rijndael.Create();
				alg.Key = pdb.GetBytes(32);
				alg.IV = pdb.GetBytes(16);

				// Create a CryptoStream using the FileStream 
				// and the passed key and initialization vector (IV).
				CryptoStream cs = new CryptoStream(fsOut, 
					alg.CreateDecryptor(), CryptoStreamMode.Write);

				// Read the FileStream and write it to CryptoStream. 
				int bufferLen = 4096;
				byte[] buffer = new byte[bufferLen];
				int bytesRead;
				do
				{
					bytesRead = fsIn.Read(buffer, 0, bufferLen);
					cs.Write(buffer, 0, bytesRead);
				} while(bytesRead != 0);
				cs.Close();
				fsIn.Close();
			}
		}
	}
}
