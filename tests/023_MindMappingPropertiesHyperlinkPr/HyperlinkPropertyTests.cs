using Xunit;

namespace Tests.MindMappingPropertiesHyperlinkProperty
{
    public class HyperlinkPropertyTests
    {
        [Fact]
        public void TheDefaultTitleComesFromTheAddressOrElseTheFileName()
        {
            Assert.Equal("example.org/leaf", new Mind_Mapping.Properties.HyperlinkProperty.HyperlinkProperty("https://example.org/leaf").GetDefaultTitle());
            Assert.Equal("plan", new Mind_Mapping.Properties.HyperlinkProperty.HyperlinkProperty("/home/user/plan.txt").GetDefaultTitle());
        }
    }
}
