using Frame;
using Xunit;

namespace Tests
{
    public class FrameTests
    {
        [Fact]
        public void Placeholder() { Assert.True(true); }
    }
}
