// Crypt - PlayerPrefsの暗号化Class

using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Static helpers that store PlayerPrefs entries with both the key name and the value encrypted;
/// the class keeps no per-instance state.
/// </summary>
class Crypt : MonoBehaviour
{
	/// <summary>
	/// Encrypt and Decrypt use the UTF-8 bytes of this string and sIV directly as key and IV, so
	/// the IV must encode to 32 bytes to match the 256-bit BlockSize.
	/// </summary>
	static string sKy = "KEY_PLACEHOLDER_0000000000000000";    // 暗号化キー
	static string sIV = "IV_PLACEHOLDER__0000000000000000"; 	// 初期ベクトル
	
	// String取得	- Default value付き
	public static string GetString(string key, string def)
	{
		// Lookups work because Encrypt is deterministic: with a fixed key and IV, the same key
		// name always yields the same Base64 text, so Set and Get reach the same PlayerPrefs
		// entry.
		string 	e_key = Encrypt(key);
		return PlayerPrefs.HasKey(e_key) ? Decrypt(PlayerPrefs.GetString(e_key)) : def;
	}
	public static string GetString(string key)
	{
		string 	e_key = Encrypt(key);
		return Decrypt(PlayerPrefs.GetString(e_key));
	}
	// Int取得
	public static	int GetInt(string key)
	{
		string 	e_key = Encrypt(key);
		// Every value is stored through PlayerPrefs.SetString, so integers come back by parsing
		// the decrypted decimal text that SetInt wrote.
		return int.Parse(Decrypt(PlayerPrefs.GetString(e_key)));
	}
	public static	int GetInt(string key, int def)
	{
		string 	e_key = Encrypt(key);
		return PlayerPrefs.HasKey(e_key) ? int.Parse(Decrypt(PlayerPrefs.GetString(e_key))) : def;
	}
	public static	string GetRaw(string key)
	{
		string 	e_key = Encrypt(key);
		// Returns the stored Base64 ciphertext without decrypting it, or an empty string when the
		// entry is absent.
		return PlayerPrefs.HasKey(e_key) ? PlayerPrefs.GetString(e_key) : string.Empty;
	}
	
	// 保存
	public static void SetString(string key, string val)
	{
		string 	e_key = Encrypt(key);
		PlayerPrefs.SetString(e_key, Encrypt(val));
	}
	public static void SetInt(string key, int val)
	{
		string 	e_key = Encrypt(key);
		PlayerPrefs.SetString(e_key, Encrypt(val.ToString()));
	}
	public static bool HasKey(string key){
		string 	e_key = Encrypt(key);
		return PlayerPrefs.HasKey(e_key);
	}
	
	
	
	public static string Encrypt(string prm_text_to_encrypt)
	{
		string	sToEncrypt = prm_text_to_encrypt;

		RijndaelManaged myRijndael = new RijndaelManaged();
		myRijndael.Padding 	= PaddingMode.PKCS7;
		myRijndael.Mode 	= CipherMode.CBC;
		myRijndael.KeySize 	= 256;
		myRijndael.BlockSize = 256;
		byte[] encrypted, toEncrypt;
		
		//shared secretkey for        encoding
		byte[] key = new byte[0];
		byte[] IV = new byte[0];
		key = System.Text.Encoding.UTF8.GetBytes(sKy);
		IV = System.Text.Encoding.UTF8.GetBytes(sIV);
		ICryptoTransform encryptor = myRijndael.CreateEncryptor(key, IV);

		MemoryStream msEncrypt = new MemoryStream();
		CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

		
		toEncrypt = System.Text.Encoding.UTF8.GetBytes(sToEncrypt);

		//write the 	to the encrypting stream.........
		csEncrypt.Write(toEncrypt, 0, toEncrypt.Length);
		// Writes the last block with PKCS7 padding; with 32-byte blocks a 5-byte value becomes 32
		// bytes (44 Base64 characters), and a 32-byte value gains a whole padding block, giving 64
		// bytes (88 characters).
		csEncrypt.FlushFinalBlock();


		encrypted = msEncrypt.ToArray();
		
			//base64 encode the encrypted byte array before returning it
		return System.Convert.ToBase64String(encrypted);
	}
	
	
	public static string Decrypt(string prm_text_to_decrypt)
	{
		string sEncryptedString = prm_text_to_decrypt;

		RijndaelManaged myRijndael = new RijndaelManaged();
		myRijndael.Padding = PaddingMode.PKCS7;
		myRijndael.Mode = CipherMode.CBC;
		myRijndael.KeySize = 256;
		myRijndael.BlockSize = 256;
		byte[] key = new byte[0];
		byte[] IV = new byte[0];
		key = System.Text.Encoding.UTF8.GetBytes(sKy);
		IV = System.Text.Encoding.UTF8.GetBytes(sIV);
		ICryptoTransform decryptor = myRijndael.CreateDecryptor(key, IV);
		
		//decrypting stream.........
		byte[]  sEncrypted = System.Convert.FromBase64String(sEncryptedString);
		// The buffer is sized to the ciphertext, which is never shorter than the plaintext because
		// padding adds at least one byte; bytes left unfilled stay zero, and TrimEnd below removes
		// them.
		byte[] fromEncrypt = new byte[sEncrypted.Length];
		MemoryStream msDecrypt = new MemoryStream(sEncrypted);

		CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

		csDecrypt.Read(fromEncrypt, 0, fromEncrypt.Length);
		return System.Text.Encoding.UTF8.GetString(fromEncrypt).TrimEnd ('\0');
	}
	
}
