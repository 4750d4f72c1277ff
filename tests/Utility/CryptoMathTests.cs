/*
 * Checks the encryption, hashing, URL and HTML encoding helpers and the decimal arithmetic
 * helpers, using round trips and fixed expected strings.
 */
using QUADADEX.Utility.Tools;
using Xunit;
using UMath = QUADADEX.Utility.Tools.Math;

namespace Tests.Utility
{
    public class CryptoMathTests
    {
        [Fact]
        public void Encryption_RoundTripsAndHashesMatchKnownValues()
        {
            string text = "条码 6901234567892";
            Assert.Equal(text, DESEncrypt.Decrypt(DESEncrypt.Encrypt(text)));
            Assert.Equal(text, DESEncrypt.Decrypt(DESEncrypt.Encrypt(text, "k1"), "k1"));
            // Different keys must give different ciphertext, so the key really takes part in the
            // result.
            Assert.NotEqual(DESEncrypt.Encrypt(text, "k1"), DESEncrypt.Encrypt(text, "k2"));
            Assert.Equal(text, Encrypt.DeCode(Encrypt.EnCode(text)));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Encrypt.MakeMD5("abc"));
            // Both MD5 helpers must return the same lowercase hex digest of the standard test
            // input.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", QUADADEX.Utility.MD5.getMd5Hash("abc"));
            Assert.Equal("a+b%3d", Encrypt.UrlEncode("a b="));
        }

        [Fact]
        public void Html_EncodesMarkupAndSpecialCharactersAndDecodesOnce()
        {
            // Besides escaping markup, the encoder turns a newline into a break tag and turns the
            // parentheses and equals sign into full-width forms.
            Assert.Equal("&lt;b&gt;A &amp; B&lt;/b&gt;<br />f（x）＝1", Encrypt.HtmlEncode("<b>A & B</b>\nf(x)=1"));
            Assert.Equal("a<b & 'c'", Encrypt.HtmlDecode(Encrypt.HtmlEncode("a<b & 'c'")));
            // Decoding runs only once, so a doubly escaped entity comes back still escaped.
            Assert.Equal("&lt;", Encrypt.HtmlDecode("&amp;lt;"));
        }

        [Fact]
        public void Math_DividesAndWritesMoneyInCapitals()
        {
            Assert.Equal(2.5, UMath.Devide(10, "4"));
            // Division by zero yields 0 instead of throwing.
            Assert.Equal(0, UMath.Devide(1, 0));
            Assert.Equal(37.1m, UMath.FormatDecimal(37.100m));
            Assert.Equal(33.20m, UMath.FormatDecimal(33.2m, 2));
            // 1024.50 is written with one 零 for the empty hundreds place, and the zero fen is
            // still spelled out.
            Assert.Equal("壹仟零贰拾肆元伍角零分", UMath.GetNumberCapital(1024.50m));
            Assert.Equal("壹佰万元整", UMath.GetNumberCapital(1000000m));
            Assert.Equal(3, UMath.RoundDecimalToInt(2.6m));
        }

        [Fact]
        public void Math_RoundsHalfAwayFromZero()
        {
            // 33.345 rounds to 33.35, not the banker's 33.34, and the negative value mirrors it.
            Assert.Equal(33.35m, UMath.FormatDecimal(33.345m, 2));
            Assert.Equal(-33.35m, UMath.FormatDecimal(-33.345m, 2));
            // 0.125 rounds half away from zero to 0.13 before it is written as one jiao three fen.
            Assert.Equal("零元壹角叁分", UMath.GetNumberCapital(0.125m));
        }
    }
}
