/* Stand-in for the engine's OpenXML encryptor: writes a workbook package encrypted with a password as
   agile encryption (AES-256, SHA-512) in a compound file, as [MS-OFFCRYPTO] describes. NPOI reads such
   files but does not write them; its compound file holds the streams. */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using NPOI.POIFS.FileSystem;

namespace DevExpress.SyvoRia.Import {
	public static class AgileEncryptor {
		const int SpinCount = 100000, SegmentLength = 4096;
		static readonly byte[] verifierInputBlock = { 0xfe, 0xa7, 0xd2, 0x76, 0x3b, 0x4b, 0x9e, 0x79 };
		static readonly byte[] verifierHashBlock = { 0xd7, 0xaa, 0x0f, 0x6d, 0x30, 0x61, 0x34, 0x4e };
		static readonly byte[] keyValueBlock = { 0x14, 0x6e, 0x0b, 0xe7, 0xab, 0xac, 0xd0, 0xd6 };
		static readonly byte[] integrityKeyBlock = { 0x5f, 0xb2, 0xad, 0x01, 0x0c, 0xb9, 0xe1, 0xf6 };
		static readonly byte[] integrityValueBlock = { 0xa0, 0x67, 0x7f, 0x02, 0xb2, 0x2c, 0x84, 0x33 };
		public static void Encrypt(byte[] package, string password, Stream output) {
			byte[] keySalt = Random(16), passwordSalt = Random(16), key = Random(32), verifier = Random(16), hmacKey = Random(64);
			MemoryStream encrypted = new MemoryStream();
			encrypted.Write(BitConverter.GetBytes((long)package.Length), 0, 8);
			for (int offset = 0, segment = 0; offset < package.Length; offset += SegmentLength, segment++) {
				int length = Math.Min(SegmentLength, package.Length - offset);
				byte[] block = new byte[(length + 15) / 16 * 16];
				Buffer.BlockCopy(package, offset, block, 0, length);
				block = Aes(key, Hash(keySalt, BitConverter.GetBytes(segment)), block);
				encrypted.Write(block, 0, block.Length);
			}
			byte[] hmac;
			using (HMACSHA512 algorithm = new HMACSHA512(hmacKey))
				hmac = algorithm.ComputeHash(encrypted.ToArray());
			byte[] passwordHash = Hash(passwordSalt, Encoding.Unicode.GetBytes(password));
			for (int i = 0; i < SpinCount; i++)
				passwordHash = Hash(BitConverter.GetBytes(i), passwordHash);
			string keyAttributes = "saltSize=\"16\" blockSize=\"16\" keyBits=\"256\" hashSize=\"64\" cipherAlgorithm=\"AES\" cipherChaining=\"ChainingModeCBC\" hashAlgorithm=\"SHA512\" saltValue=\"";
			string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n<encryption xmlns=\"http://schemas.microsoft.com/office/2006/encryption\" xmlns:p=\"http://schemas.microsoft.com/office/2006/keyEncryptor/password\">"
				+ "<keyData " + keyAttributes + Convert.ToBase64String(keySalt) + "\"/>"
				+ "<dataIntegrity encryptedHmacKey=\"" + Convert.ToBase64String(Aes(key, Hash(keySalt, integrityKeyBlock), hmacKey))
				+ "\" encryptedHmacValue=\"" + Convert.ToBase64String(Aes(key, Hash(keySalt, integrityValueBlock), hmac)) + "\"/>"
				+ "<keyEncryptors><keyEncryptor uri=\"http://schemas.microsoft.com/office/2006/keyEncryptor/password\"><p:encryptedKey spinCount=\"" + SpinCount + "\" " + keyAttributes + Convert.ToBase64String(passwordSalt)
				+ "\" encryptedVerifierHashInput=\"" + Convert.ToBase64String(Aes(Hash(passwordHash, verifierInputBlock), passwordSalt, verifier))
				+ "\" encryptedVerifierHashValue=\"" + Convert.ToBase64String(Aes(Hash(passwordHash, verifierHashBlock), passwordSalt, Hash(verifier)))
				+ "\" encryptedKeyValue=\"" + Convert.ToBase64String(Aes(Hash(passwordHash, keyValueBlock), passwordSalt, key)) + "\"/></keyEncryptor></keyEncryptors></encryption>";
			MemoryStream info = new MemoryStream();
			info.Write(new byte[] { 4, 0, 4, 0, 0x40, 0, 0, 0 }, 0, 8);
			byte[] xmlBytes = Encoding.UTF8.GetBytes(xml);
			info.Write(xmlBytes, 0, xmlBytes.Length);
			POIFSFileSystem fileSystem = new POIFSFileSystem();
			fileSystem.CreateDocument(new MemoryStream(info.ToArray()), "EncryptionInfo");
			fileSystem.CreateDocument(new MemoryStream(encrypted.ToArray()), "EncryptedPackage");
			AddDataSpaces(fileSystem.Root.CreateDirectory("\u0006DataSpaces"));
			fileSystem.WriteFileSystem(output);
		}
		// The data spaces that name the encryption transform of the package ([MS-OFFCRYPTO] 2.1).
		static void AddDataSpaces(DirectoryEntry dataSpaces) {
			MemoryStream version = new MemoryStream(), map = new MemoryStream(), definition = new MemoryStream(), transform = new MemoryStream();
			Write(version, "Microsoft.Container.DataSpaces", 1, 1, 1);
			Write(map, 8, 1, 0x68, 1, 0, "EncryptedPackage", "StrongEncryptionDataSpace");
			Write(definition, 8, 1, "StrongEncryptionTransform");
			Write(transform, 0x58, 1, "{FF9A3F03-56EF-4613-BDD5-5A41C1D07246}", "Microsoft.Container.EncryptionTransform", 1, 1, 1, 0, 0, 0, 4);
			dataSpaces.CreateDocument("Version", new MemoryStream(version.ToArray()));
			dataSpaces.CreateDocument("DataSpaceMap", new MemoryStream(map.ToArray()));
			dataSpaces.CreateDirectory("DataSpaceInfo").CreateDocument("StrongEncryptionDataSpace", new MemoryStream(definition.ToArray()));
			dataSpaces.CreateDirectory("TransformInfo").CreateDirectory("StrongEncryptionTransform").CreateDocument("\u0006Primary", new MemoryStream(transform.ToArray()));
		}
		// Numbers as 32-bit integers, texts as UTF-16 with their byte length before and padded to 4 bytes.
		static void Write(MemoryStream stream, params object[] values) {
			BinaryWriter writer = new BinaryWriter(stream);
			foreach (object value in values) {
				string text = value as string;
				if (text == null) {
					writer.Write((int)value);
					continue;
				}
				byte[] bytes = Encoding.Unicode.GetBytes(text);
				writer.Write(bytes.Length);
				writer.Write(bytes);
				writer.Write(new byte[(4 - bytes.Length % 4) % 4]);
			}
			writer.Flush();
		}
		static byte[] Random(int length) {
			byte[] bytes = new byte[length];
			using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
				generator.GetBytes(bytes);
			return bytes;
		}
		static byte[] Hash(params byte[][] parts) {
			using (SHA512 algorithm = SHA512.Create()) {
				for (int i = 0; i < parts.Length - 1; i++)
					algorithm.TransformBlock(parts[i], 0, parts[i].Length, null, 0);
				algorithm.TransformFinalBlock(parts[parts.Length - 1], 0, parts[parts.Length - 1].Length);
				return algorithm.Hash;
			}
		}
		// AES-CBC without padding; the key and the initialization vector are cut to their sizes.
		static byte[] Aes(byte[] key, byte[] iv, byte[] data) {
			using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create()) {
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.None;
				aes.Key = Cut(key, 32);
				aes.IV = Cut(iv, 16);
				using (ICryptoTransform transform = aes.CreateEncryptor())
					return transform.TransformFinalBlock(data, 0, data.Length);
			}
		}
		static byte[] Cut(byte[] bytes, int length) {
			byte[] result = new byte[length];
			Buffer.BlockCopy(bytes, 0, result, 0, length);
			return result;
		}
	}
}
