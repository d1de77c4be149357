/*
 * Checks ManagerCenter.Json.JsonConvert on a DataContract type. Members are written in
 * alphabetical order with / left unescaped and CR LF as \r\n escapes. Both Deserialize overloads
 * read the text back. Escaped backslashes and \/ decode as JSON defines: the JSON text C:\\new
 * \\\/ a\/b reads as C:\new \/ a/b. Serializing null throws.
 */
using System;
using System.Runtime.Serialization;
using ManagerCenter.Json;
using Xunit;

namespace ManagerCenter.Tests
{
    public class JsonTests
    {
        [DataContract]
        public class Note
        {
            [DataMember] public string Text { get; set; }
            [DataMember] public int Count { get; set; }
        }

        [Fact]
        public void SerializeUnescapesSlashAndWritesBreaksAsEscapes()
        {
            string json = JsonConvert.SerializeObject(new Note { Text = "a/b\r\nc", Count = 3 });
            Assert.Equal("{\"Count\":3,\"Text\":\"a/b\\r\\nc\"}", json);
            Note back = JsonConvert.DeserializeObject<Note>(json);
            Assert.Equal("a/b\r\nc", back.Text);
            Note other = (Note)JsonConvert.DeserializeObject(json, typeof(Note));
            Assert.Equal(new object[] { "a/b\r\nc", 3 }, new object[] { other.Text, other.Count });
            Assert.Equal("C:\\new \\/ a/b", JsonConvert.DeserializeObject<Note>("{\"Text\":\"C:\\\\new \\\\\\/ a\\/b\"}").Text);
        }

        [Fact]
        public void SerializeNullThrows()
        {
            Assert.ThrowsAny<Exception>(() => JsonConvert.SerializeObject(null));
        }
    }
}
