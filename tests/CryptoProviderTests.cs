using Xunit;

namespace RalneTro
{
    // Cipher texts made with openssl enc (-des-ede for the MD5 key, -des-ede3 for the raw key), base64 and xxd -p.
    public class CryptoProviderTests
    {
        [Fact]
        public void DecryptsWithHashedKey()
        {
            Assert.Equal("hello world", new CryptoProvider().Decrypt("447a35397546636c534c2b6151304f596f4c574449673d3d", true, "secret"));
        }

        [Fact]
        public void DecryptsWithRawKey()
        {
            Assert.Equal("plain text", new CryptoProvider().Decrypt("6f2f374e524f535133332b4c612b72416e2f422b4e673d3d", false, "123456789012345678901234"));
        }
    }
}
