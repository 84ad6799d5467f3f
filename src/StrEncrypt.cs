/*
 * Turns a string into Base64 text encrypted with DES and turns that text back into the string.
 * Both methods build the key from the ASCII bytes of the same static string and use those bytes as
 * both key and IV, so decryption works only with that same key.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;


namespace M1Helper
{
	class StrEncrypt
	{
		//密钥Key值，必须是8位
		static string encryptKey="CHANGEME";
		
		/// <summary>
		/// 加密方法
		/// </summary>
		/// <param name="str">原加密字符串</param>
		/// <returns>返回加密后的字符串</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Encrypt(string str)
		{
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			byte[] key = Encoding.ASCII.GetBytes(encryptKey);//用ASCII编码获取字符串的字节数组
			// Unicode here is UTF-16, so "ab" becomes 4 bytes; with default padding that fills one
			// 8-byte block, which Base64 turns into 12 characters.
			byte[] data = Encoding.Unicode.GetBytes(str);
			MemoryStream MStream = new MemoryStream();
			//定义将数据流链接到加密转换的流
			CryptoStream CStream = new CryptoStream(MStream,
					des.CreateEncryptor(key, key), CryptoStreamMode.Write);//主要是通过key来获取加密转换接口
			CStream.Write(data, 0, data.Length);//将字节数组填充到加密字符流
			// Writes the final padded block; without this call the last block would never reach
			// the output stream.
			CStream.FlushFinalBlock();//将数据刷入加密字符流
			return Convert.ToBase64String(MStream.ToArray());//转换为字符串，用base64编码
		}

		/// <summary>
		/// 解密方法
		/// </summary>
		/// <param name="str">已加密的字符串</param>
		/// <returns>解密后的字符串</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Decrypt(string str)
		{
			// Text that is not valid Base64 throws FormatException, and data encrypted with
			// another key can fail the padding check and throw.
			byte[] data = Convert.FromBase64String(str);
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			byte[] key = Encoding.ASCII.GetBytes(encryptKey);
			MemoryStream MStream = new MemoryStream();
			CryptoStream CStream = new CryptoStream(MStream,
				des.CreateDecryptor(key,key), CryptoStreamMode.Write);
			CStream.Write(data, 0, data.Length);
			CStream.FlushFinalBlock();
			return Encoding.Unicode.GetString(MStream.ToArray());
		}
	}
}
