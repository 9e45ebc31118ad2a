using System.Text;
using LazySMS;
using Xunit;

namespace LazySMS.Tests
{
    public class PersonTests
    {
        private const string GroupKeys = "#abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// Job 8: each contact lands in the group of its name's first pinyin letter, or in "#".
        /// </summary>
        [Theory]
        [InlineData("张伟", "z")]
        [InlineData("李娜", "l")]
        [InlineData("欧阳", "o")]
        [InlineData("Alice", "a")]
        [InlineData("bob", "b")]
        [InlineData("123", "#")]
        [InlineData("", "#")]
        [InlineData(null, "#")]
        [InlineData("@home", "#")]
        [InlineData("陳", "#")]
        [InlineData("啊", "a")]
        [InlineData("芭", "b")]
        [InlineData("哦", "o")]
        [InlineData("啪", "p")]
        [InlineData("匝", "z")]
        [InlineData("座", "z")]
        public void GetFirstNameKeyGivesTheGroupOfTheName(string name, string key)
        {
            string found = Person.GetFirstNameKey(new Person() { DisplayName = name });

            Assert.Equal(key, found);
            Assert.Contains(found, GroupKeys);
        }

        /// <summary>
        /// The carried table must hold every level-1 character in GB2312 order: each one gets a
        /// letter, and as level 1 is sorted by pinyin the letters never go back.
        /// </summary>
        [Fact]
        public void EveryLevelOneCharacterGetsALetterInPinyinOrder()
        {
            Encoding gb2312 = CodePagesEncodingProvider.Instance.GetEncoding(936);
            char last = 'a';
            for (int code = 0xB0A1; code <= 0xD7F9; code++)
            {
                if ((code & 0xFF) < 0xA1 || (code & 0xFF) > 0xFE)
                {
                    continue;
                }
                string text = gb2312.GetString(new byte[] { (byte)(code >> 8), (byte)code });
                char letter = Person.GetFirstNameKey(new Person() { DisplayName = text })[0];

                Assert.InRange(letter, last, 'z');
                last = letter;
            }
        }
    }
}
