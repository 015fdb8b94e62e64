// Joined from 052_QuabedorFensanorIPL2700/src/Shared/HelpMethod.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Shared.Utilities;
using System.IO;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.XPath;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Summary description for HelpMethod.
	/// </summary>
	public class HelpMethod
	{

        private string _Password="PASSWORD_PLACEHOLDER";

		public HelpMethod()
		{
		}

        #region Bool
        /// <summary>
        /// Controle if the given file is a firmware file.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool IsFirmwareFile(string file)
		{
			int offset=0x2C; 
			bool IsFirmware=false;

			if (System.IO.File.Exists(file))
			{
				try
				{
					string test=System.Text.Encoding.GetEncoding(28591).GetString(System.IO.File.ReadAllBytes(file));
					int CI1 = test.IndexOf("@(#)KERN",0,1000);
						if (CI1>-1)
						{
							using (FileStream FS = new FileStream( file.ToString(),FileMode.Open, FileAccess.Read))
							using (BinaryReader B= new BinaryReader(FS))
							{
							if (CI1 > 0)
							{
								B.BaseStream.Position = CI1;
							}
							B.ReadChars(4);
							B.ReadChars(4);
							B.ReadInt16();
							B.ReadInt16();
							B.ReadInt32();
							long text1=B.ReadInt32();
							long text2=B.ReadInt32();
							B.BaseStream.Position = CI1+offset;
							byte[] signature=B.ReadBytes(4);
							int pPointer = (int)(text2-text1);
							B.BaseStream.Position = CI1+pPointer;
							byte[] test2=B.ReadBytes(100);
							ASCIIEncoding ascii = new ASCIIEncoding();
							string temp2=ascii.GetString(test2);
							string temp=ascii.GetString(signature);
							temp2=temp2.Replace(" ","");
							if (temp.Equals("AX__"))
							{
								if(temp2.ToLower().IndexOf("fp")>-1)
									IsFirmware=true;
								else if(temp2.IndexOf("Fingerprint")>-1)
									IsFirmware=true;
								else if(temp2.IndexOf("IPL")>-1)
									IsFirmware=true;
								else if(temp2.IndexOf("IPL_FT")>-1)
									IsFirmware=true;
								else if(temp2.IndexOf("FP_FT")>-1)
									IsFirmware=true;
							}
							}
						}
                        else
                        {
                            FirmwareVersion(file);
                            return true;
                        }
				}
				catch(Exception)
				{
                    return false;
				}
			}
			return IsFirmware;
		}
        public string FirmwareVersion(string file)
        {
            FirmwareInfo test = FirmwareInfo.GetInfo(file);
            return test.FullName;
        }
        #endregion
        #region String   
        /// <summary>
        /// Read the content of a file to a string.
        /// </summary>
        /// <param name="file"></param>
        /// <returns>The content of the file as a string.</returns>
        public string ReadFile(string file)
		{
			string contents="";
			try
			{
				using(StreamReader sr = new StreamReader(file))
				{
					contents=sr.ReadToEnd();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return contents;
		}
        
		/// <summary>
		/// Write a string to a file.
		/// </summary>
		/// <param name="sText"></param>
		/// <param name="FileName"></param>
		public void WriteFile(string sText, string FileName)
		{
			try
			{
				using (StreamWriter writer = new StreamWriter(FileName))
				{
					writer.Write(sText);
				}

			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				throw;
			}
		}

		/// <summary>
		/// Creates a HTML table from a XML file.
		/// </summary>
		/// <param name="FileName"></param>
		/// <returns>HTML as a string</returns>
		public string CreateHTMLFromXMLFile(string FileName)
		{
			string text="";
			try
			{
				XmlDocument test = new XmlDocument();
				test.XmlResolver = null;
				test.LoadXml(this.ReadFile(FileName));
				XmlNode startnode = test.FirstChild;
				XPathNavigator temppavi = startnode.CreateNavigator();
				text+="<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=ISO-8859-1\"><title>Config view</title></head>\r\n";
				text+="<body bgcolor=\"#ffffff\">\r\n";
				text+="<table>\r\n";
				text+=this.getnodetext(temppavi);
				text+="</table>\r\n";
				text+="</body>\r\n";
				text+="</html>\r\n";
			}
			catch(Exception e)
			{
				throw e;
			}
			return text;
		}

		/// <summary>
		/// Get nodes with sub nodes and attributes. Goes into recursion.
		/// </summary>
		/// <param name="xpath"></param>
		/// <returns></returns>
		private string getnodetext(XPathNavigator xpath)
		{
			string text="";
			string nodename="";
			string value="";
			bool end=false;
			try
			{
				while(!end)
				{
				if (xpath.HasChildren)
				{
					xpath.MoveToFirstChild();
					if (xpath.NodeType.Equals(XPathNodeType.Text))
					{
						xpath.MoveToParent();
						nodename=xpath.Name;
						value=xpath.Value;
						XPathNavigator test=xpath.Clone();
						test.MoveToFirstAttribute();
						if(test.Name.Equals("protected"))
						{
							if (test.Value.Equals("True "))
							{
								value="**********";
							}
						}
						else
						{
							test.MoveToNextAttribute();
							if(test.Name.Equals("protected"))
							{
							if (test.Value.Equals("True "))
							{
								value="**********";
							}
							}
						}

						text+="<tr><td align=left>"+nodename+"</td><td>"+value+"</td></tr>\r\n";
					}
					else
					{
						xpath.MoveToParent();
						text+="<tr><th>"+xpath.Name+"</th></tr>\r\n";
						xpath.MoveToFirstChild();
						text+=this.getnodetext(xpath.Clone());
						xpath.MoveToParent();
					}
				}
				else if (xpath.HasAttributes)
				{
								nodename=xpath.Name;
								value=xpath.Value;
								XPathNavigator test=xpath.Clone();
								test.MoveToFirstAttribute();
								if(test.Name.Equals("protected"))
								{
									if (test.Value.Equals("True "))
									{
										value="**********";
									}
								}
								else
								{
									test.MoveToNextAttribute();
									if(test.Name.Equals("protected"))
									{
										if (test.Value.Equals("True "))
										{
											value="**********";
										}
									}
								}
						text+="<tr><td align=left>"+nodename+"</td><td>"+value+"</td></tr>\r\n";
				}
				else
				{
						text+="<tr><th>"+xpath.Name+"</th></tr>\r\n";
				}
					if (!xpath.MoveToNext())
					{
						end=true;
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			return text;
		}
        #endregion
        #region Serialize and DeSerialize
        /// <summary>
        /// Serilize a object.
        /// All properties must be of type IParameter or string taht can be cast to IParameter.
        /// </summary>
        /// <param name="local"></param>
        /// <returns></returns>
        public string SerializeObject(object local)
        {
            string outtext = "<" + local.GetType().Name + ">\r\n";
            string PropValue = "";
            string ChangedStatus = "False";
            string Encrypted = "False";
            string PropName = "";

            foreach (PropertyInfo item in local.GetType().GetProperties())
            {
                PropValue = "";
                ChangedStatus = "False";
                Encrypted = "False";
                PropName = item.Name;
                if (item.CanWrite)
                {
                    PropValue = Convert.ToString(item.GetValue(local, null));
                    ChangedStatus = "False";
                    Encrypted = "False";
                }
                else
                {
                    try
                    {
                        IParameter TempProp=(IParameter)item.GetValue(local, null);
                        
                        PropValue = TempProp.ToString();
                        ChangedStatus = TempProp.Changed.ToString();
                        if (TempProp.Protected)
                        {
                            Encrypted = "True ";
                            PropValue = EnqryptString(PropValue);
                        }
                    }
                    catch
                    {
                        PropName = "";
                        PropValue = "";
                        ChangedStatus = "";
                    }
                }
                if (PropName.Length > 0)
                    outtext += "<" + PropName + " change=" + '"' + ChangedStatus + '"' + " protected=" + '"' + Encrypted + '"' + ">" + PropValue + "</" + PropName + ">\r\n";
            }
            outtext += "</" + local.GetType().Name + ">\r\n";
            return outtext;
        }

        /// <summary>
        /// DeSerialzie the string array to the given class.
        /// The xml-styled string is normaly created by SerializeObject.
        /// </summary>
        /// <param name="local"></param>
        /// <param name="intext"></param>
        public void DeSerialize(object local, string intext)
        {
            intext = intext.Replace((char)1, (char)2);
            try
            {
                intext = intext.Replace("<" + local.GetType().Name + ">", ((char)0x1).ToString()).Replace("</" + local.GetType().Name + ">", ((char)0x1).ToString()).Split((char)0x1)[1];
            }
            catch
            {
                intext = intext;
            }
            
            intext = intext.Replace((char)1, (char)2);
            int nItems = 0;
            string item = "";
            string IChanged = "";
            string name1 = "";
            string name2 = "";
            string[] strRes;

            foreach (PropertyInfo info in local.GetType().GetProperties())
            {
                try
                {
                    name1 = ("<" + info.Name.ToString() + " change=" + ('"').ToString());
                    name2 = "</" + info.Name.ToString() + ">";
                    strRes = intext.Replace(name1, ((char)0x1).ToString()).Replace(name2, ((char)0x1).ToString()).Split((char)0x1);
                    nItems = strRes.GetUpperBound(0);

                    if (nItems > 0)
                    {
                        strRes = intext.Replace(name1, ((char)0x1).ToString()).Replace(name2, ((char)0x1).ToString()).Split((char)0x1);
                        item = strRes[1];
                        item = item.Replace((char)2, (char)1);
                        if (nItems > 1)
                        {
                            if (item.StartsWith("False"))
                            {
                                IChanged = "False";
                                item = item.Remove(0, 25);
                            }
                            else{
                                IChanged="True";
                                item = item.Remove(0, 24);
                            }
                        }
                        else
                        {
                            IChanged = "False";
                        }
                        try
                        {
                            if (!info.CanWrite)
                            {
                                IParameter proptemp = (IParameter)info.GetValue(local, null);
                                if (proptemp.Protected)
                                {
                                    item = DeqryptString(item);
                                }
                                proptemp.FromString(item);
                                if (!bool.Parse(IChanged))
                                    proptemp.ResetChangedStatus();
                            }
                            else if (info.PropertyType.Equals(typeof(string)))
                            {
                                info.SetValue(local, item, null);
                            }
                            else if (info.PropertyType.Equals(typeof(int)))
                            {
                                info.SetValue(local, int.Parse(item), null);
                            }
                            else if (info.PropertyType.Equals(typeof(long)))
                            {
                                info.SetValue(local, long.Parse(item), null);
                            }
                            else if (info.PropertyType.Equals(typeof(bool)))
                            {
                                info.SetValue(local, bool.Parse(item), null);
                            }
                        }
                        catch
                        {
                            Console.WriteLine(name1 + " didn't work");
                        }
                    }

                }
                catch
                {
                    Console.WriteLine(name1 + " didn't work");
                }
            }
        }

        /// <summary>
        /// Creates a printable diff-string on differences between the object and the text.
        /// </summary>
        /// <param name="local"></param>
        /// <param name="intext"></param>
        /// <returns></returns>
        public string DiffObject(object local, string intext)
        {

            string text = "<" + local.GetType().Name + ">\r\n";
            intext = intext.Replace((char)1, (char)2);
            try
            {
                intext = intext.Replace("<" + local.GetType().Name + ">", ((char)0x1).ToString()).Replace("</" + local.GetType().Name + ">", ((char)0x1).ToString()).Split((char)0x1)[1];
            }
            catch
            {
                intext = intext;
            }
            intext = intext.Replace((char)1, (char)2);
            int nItems = 0;
            string item = "";
            string item2 = "";
            string name1 = "";
            string name2 = "";
            string temptext;
            bool TempProp = false;

            foreach (PropertyInfo info in local.GetType().GetProperties())
            {
                try
                {
                    name1 = ("<" + info.Name.ToString() + " change=" + ('"').ToString());
                    name2 = "</" + info.Name.ToString() + ">";
                    temptext = intext.Replace(name1, ((char)0x1).ToString()).Replace(name2, ((char)0x1).ToString());
                    nItems = temptext.Split((char)0x1).GetUpperBound(0);

                    if (nItems > 0)
                    {
                        temptext = intext.Replace(name1, ((char)0x1).ToString()).Replace(name2, ((char)0x1).ToString());
                        item = temptext.Split((char)0x1)[1];
                        item = item.Replace((char)2, (char)1);
                        if (nItems > 1)
                        {
                            if (item.StartsWith("False"))
                            {
                                item = item.Remove(0, 25);
                            }
                            else
                            {
                                item = item.Remove(0, 24);
                            }
                        }
                        try
                        {
                            if (!info.CanWrite)
                            {
                                IParameter proptemp = (IParameter)info.GetValue(local, null);
                                if (proptemp.Protected)
                                {
                                    item = DeqryptString(item);
                                }
                                item2 = proptemp.ToString();
                                TempProp = proptemp.ReadOnly;
                            }
                            else
                            {
                                item2 = info.GetValue(local, null).ToString();
                                TempProp = false;
                            }
                            if (!item2.Equals(item))
                            {
                                if (item.Length == 0)
                                    item = "(empty)";
                                if (item2.Length == 0)
                                    item2 = "(empty)";

                                if (!TempProp)
                                {
                                    text = text + name1.Replace(" change=" + ('"').ToString(), "") + ">\r\n";
                                    text = text + "<PrinterDiff>" + item2 + "</PrinterDiff>\r\n";
                                    text = text + "<FileDiff>" + item + "</FileDiff>\r\n";
                                    text = text + name2 + "\r\n";
                                }
                            }
                        }
                        catch
                        {
                            Console.WriteLine(name1 + " didn't work");
                        }
                    }
                }
                catch
                {
                    Console.WriteLine(name1 + " didn't work");
                }
            }
            return text + "</" + local.GetType().Name + ">\r\n";
        }
        #endregion
        /// <summary>
        /// Deqrypt the given string.
        /// </summary>
        /// <param name="Value">String to decrypt.</param>
        /// <returns></returns>
        private string DeqryptString(string Value)
        {
            return EncDec.Decrypt(Value, _Password);
        }

        /// <summary>
        /// Enqrypt the given string.
        /// </summary>
        /// <param name="Value">String to encrypt.</param>
        /// <returns></returns>
        private string EnqryptString(string Value)
        {
            return EncDec.Encrypt(Value, _Password);
        }




        #region Encryption
        public class EncDec
        {
            /// <summary>
            /// Encrypt a byte array into a byte array using a key and an IV 
            /// </summary>
            /// <param name="clearData"></param>
            /// <param name="Key"></param>
            /// <param name="IV"></param>
            /// <returns></returns>
            public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
            {
                // Create a MemoryStream that is going to accept the
                // encrypted bytes 
                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                alg.Key = Key;
                alg.IV = IV;

                // Encrypted output is written into the MemoryStream.
                CryptoStream cs = new CryptoStream(ms,
                    alg.CreateEncryptor(), CryptoStreamMode.Write);

                // Write the data and make it do the encryption 
                cs.Write(clearData, 0, clearData.Length);

                // Closing applies the padding and finalizes the encryption.
                cs.Close();

                // Now get the encrypted data from the MemoryStream.
                byte[] encryptedData = ms.ToArray();

                return encryptedData;
            }

            /// <summary>
            /// Encrypt a string into a string using a password 
            /// </summary>
            /// <param name="clearText"></param>
            /// <param name="Password"></param>
            /// <returns></returns>
            public static string Encrypt(string clearText, string Password)
            {
                // First we need to turn the input string into a byte array. 
                byte[] clearBytes =
                  System.Text.Encoding.Unicode.GetBytes(clearText);

                // Then, we need to turn the password into Key and IV 
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                    new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

                // 32 bytes for the Key and 16 bytes for the IV. 
                byte[] encryptedData = Encrypt(clearBytes,
                    pdb.GetBytes(32), pdb.GetBytes(16));

                // The resulting byte array is returned as a Base64 string.
                return Convert.ToBase64String(encryptedData);

            }

            /// <summary>
            /// Encrypt bytes into bytes using a password 
            /// </summary>
            /// <param name="clearData"></param>
            /// <param name="Password"></param>
            /// <returns></returns>
            public static byte[] Encrypt(byte[] clearData, string Password)
            {
                // We need to turn the password into Key and IV.
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                    new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

                // 32 bytes for the Key and 16 bytes for the IV. 
                return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
            }

            /// <summary>
            /// Encrypt a file into another file using a password 
            /// </summary>
            /// <param name="fileIn"></param>
            /// <param name="fileOut"></param>
            /// <param name="Password"></param>
            public static void Encrypt(string fileIn,
                            string fileOut, string Password)
            {

                // First we are going to open the file streams 
                FileStream fsIn = new FileStream(fileIn,
                    FileMode.Open, FileAccess.Read);
                FileStream fsOut = null;
                try
                {
                fsOut = new FileStream(fileOut,
                    FileMode.Create, FileAccess.Write);

                // Then we are going to derive a Key and an IV from
                // the Password and create an algorithm 
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                    new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

                Rijndael alg = Rijndael.Create();
                alg.Key = pdb.GetBytes(32);
                alg.IV = pdb.GetBytes(16);

                // Our fileOut is going to be receiving the encrypted bytes. 
                CryptoStream cs = new CryptoStream(fsOut,
                    alg.CreateEncryptor(), CryptoStreamMode.Write);

                // The input file is processed in chunks. 
                int bufferLen = 4096;
                byte[] buffer = new byte[bufferLen];
                int bytesRead;

                do
                {
                    // read a chunk of data from the input file 
                    bytesRead = fsIn.Read(buffer, 0, bufferLen);

                    // encrypt it 
                    cs.Write(buffer, 0, bytesRead);

                } while (bytesRead != 0);

                // close everything 
                cs.Close(); // this will also close the unrelying fsOut stream 
                }
                finally
                {
                    fsIn.Close();
                    if (fsOut != null)
                        fsOut.Close();
                }
            }

            /// <summary>
            /// Decrypt a byte array into a byte array using a key and an IV 
            /// </summary>
            /// <param name="cipherData"></param>
            /// <param name="Key"></param>
            /// <param name="IV"></param>
            /// <returns></returns>
            public static byte[] Decrypt(byte[] cipherData,
                                        byte[] Key, byte[] IV)
            {
                // Create a MemoryStream that is going to accept the
                // decrypted bytes 
                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                alg.Key = Key;
                alg.IV = IV;

                // Decrypted output is written into the MemoryStream.
                CryptoStream cs = new CryptoStream(ms,
                    alg.CreateDecryptor(), CryptoStreamMode.Write);

                // Write the data and make it do the decryption 
                cs.Write(cipherData, 0, cipherData.Length);

                // Closing removes the padding and finalizes the decryption.
                cs.Close();

                // Now get the decrypted data from the MemoryStream. 
                byte[] decryptedData = ms.ToArray();

                return decryptedData;
            }

            /// <summary>
            /// Decrypt a string into a string using a password 
            /// </summary>
            /// <param name="cipherText"></param>
            /// <param name="Password"></param>
            /// <returns></returns>
            public static string Decrypt(string cipherText, string Password)
            {

                // First we need to turn the input string into a byte array. 
                // We presume that Base64 encoding was used 
                byte[] cipherBytes = Convert.FromBase64String(cipherText);

                // Then, we need to turn the password into Key and IV 
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                    new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

                // 32 bytes for the Key and 16 bytes for the IV. 
                byte[] decryptedData = Decrypt(cipherBytes,
                    pdb.GetBytes(32), pdb.GetBytes(16));

                // The decrypted bytes are Unicode text.
                return System.Text.Encoding.Unicode.GetString(decryptedData);

            }

            /// <summary>
            /// Decrypt bytes into bytes using a password 
            /// </summary>
            /// <param name="cipherData"></param>
            /// <param name="Password"></param>
            /// <returns></returns>
            public static byte[] Decrypt(byte[] cipherData, string Password)
            {

                // We need to turn the password into Key and IV.
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                    new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });

                // 32 bytes for the Key and 16 bytes for the IV. 
                return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
            }

            /// <summary>
            /// Decrypt a file into another file using a password 
            /// </summary>
            /// <param name="fileIn"></param>
            /// <param name="fileOut"></param>
            /// <param name="Password"></param>
            public static void Decrypt(string fileIn,
                            string fileOut, string Password)
            {

                // First we are going to open the file streams 
                FileStream fsIn = new FileStream(fileIn,
                    FileMode.Open, FileAccess.Read);
                FileStream fsOut = null;
                try
                {
                fsOut = new FileStream(fileOut,
                    FileMode.Create, FileAccess.Write);

                // Then we are going to derive a Key and an IV from
                // the Password and create an algorithm 
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                    new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                Rijndael alg = Rijndael.Create();

                alg.Key = pdb.GetBytes(32);
                alg.IV = pdb.GetBytes(16);

                // Our fileOut is going to be receiving the Decrypted bytes. 
                CryptoStream cs = new CryptoStream(fsOut,
                    alg.CreateDecryptor(), CryptoStreamMode.Write);

                // The input file is processed in chunks. 
                int bufferLen = 4096;
                byte[] buffer = new byte[bufferLen];
                int bytesRead;

                do
                {
                    // read a chunk of data from the input file 
                    bytesRead = fsIn.Read(buffer, 0, bufferLen);

                    // decrypt it 
                    cs.Write(buffer, 0, bytesRead);

                } while (bytesRead != 0);

                // close everything 

                // this will also close the unrelying fsOut stream 
                cs.Close();
                }
                finally
                {
                    fsIn.Close();
                    if (fsOut != null)
                        fsOut.Close();
                }
            }
        }
        #endregion
    }
}
