using ZenlaLia.Buying.Model;
using Xunit;

namespace ZenlaLia.Tests
{
    public class ModelTests
    {
        [Fact]
        public void Equals_MatchesOnIdOrOnContent()
        {
            var a = new Area { Id = 3, Code = "01" };
            var b = new Area { Id = 3, Code = "02" };
            var c = new Area { Id = 4, Code = "02" };
            var d = new Area { Id = 0, Code = "02" };
            var e = new Area { Id = 5, Code = "02" };
            Assert.Equal(a, b);          // same Id
            Assert.Equal(d, new Area { Code = "02" });   // both unsaved, same content
            Assert.NotEqual(c, d);       // one saved, same content
            Assert.NotEqual(c, e);       // other Id, same content
            Assert.NotEqual(a, c);       // other Id, other content
            Assert.False(new Area().Equals(new ConfigKey()));
        }
    }
}
