using System;
using System.IO;
using Xunit;
using Zalriren;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FolderBackup.Tests
{
    public class ZalrirenTests
    {
        [Fact]
        public void CryptionGivesTextAndFileBackOnlyWithTheirPassword()
        {
            string cipherText = Cryption.Encrypt("C:\\Data", "secret");
            Assert.NotEqual("C:\\Data", cipherText);
            Assert.Equal("C:\\Data", Cryption.Decrypt(cipherText, "secret"));
            Assert.NotEqual("C:\\Data", Cryption.Decrypt(cipherText, "wrong"));

            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string plain = Path.Combine(folder, "plain.txt"), encrypted = plain + ".enc", decrypted = plain + ".dec";
            File.WriteAllText(plain, "file content");
            Cryption.Encrypt(plain, encrypted, "secret");
            Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(encrypted));
            Cryption.Decrypt(encrypted, decrypted, "secret");
            Assert.Equal("file content", File.ReadAllText(decrypted));
        }

        [Fact]
        public void CryptionWithoutPasswordOrCipherGivesNoText()
        {
            Assert.Null(Cryption.Encrypt("text", string.Empty));
            Assert.Null(Cryption.Decrypt(Cryption.Encrypt("text", "secret"), string.Empty));
            Assert.Equal(string.Empty, Cryption.Decrypt(string.Empty, "secret"));
            Assert.Equal("not base64!", Cryption.Decrypt("not base64!", "secret"));
        }

        [Fact]
        public void UtilsConversionsFallBackToTheirDefaults()
        {
            Assert.Equal("text", Utils.ObjectToString("text"));
            Assert.Null(Utils.ObjectToString(string.Empty));
            Assert.Null(Utils.ObjectToString(null));

            Assert.Equal(2, Utils.ObjectToInt("2"));
            Assert.Equal(-1, Utils.ObjectToInt("two"));
            Assert.Equal(-1, Utils.ObjectToInt(null));

            Assert.True(Utils.ObjectToBool("True"));
            Assert.False(Utils.ObjectToBool("yes"));
            Assert.True(Utils.ObjectToBool(null, true));

            DateTime day = new DateTime(2026, 12, 13);
            Assert.Equal(day, Utils.ObjectToDateTime_Min(day));
            Assert.Equal(DateTime.MinValue, Utils.ObjectToDateTime_Min("no date"));
        }
    }
}
