using System.Linq;
using Newtonsoft.Json.Linq;
using ServiceBridge;
using Xunit;

namespace Tests.ServiceBridgeTests
{
	public class ServiceBridgeTests
	{
		[Fact]
		public void TheRequestCarriesTheFunctionDataAndTheToolbarCultureWithBareSpanishMappedToSpain()
		{
			ApplicationSettings.Instance.AppBar.Language = "es";

			JObject request = JObject.Parse(Logic.CreateJSonRequestMessageString("casa", "lookup", "extra"));

			Assert.Equal("data", (string)request["type"]);
			Assert.Equal("es-ES", (string)request["culture"]);
			Assert.Equal("es-ES", (string)request["data"]["culture"]);
			Assert.Equal("lookup", (string)request["data"]["function"]);
			Assert.Equal("casa", (string)request["data"]["data"]);
			Assert.Equal("extra", (string)request["additionalData"]);
		}

		[Fact]
		public void TheDictionaryResponseBecomesOnePlainLineASenseWithoutNumbersOrHomographReferences()
		{
			string reply = "{\"type\":\"data\",\"data\":{\"results\":[{\"word\":\"casa\",\"definition\":"
				+ "\"<span class=\\\"thd_es_se1\\\">edificio <span class=\\\"thd_es_homographRef\\\">1</span>para  vivir</span>"
				+ "<span class=\\\"thd_es_se2_num\\\">2. </span><span class=\\\"thd_es_df\\\">familia &amp; hogar</span>\"}]}}";

			var lines = Logic.CleanDictionaryResponse(reply).data.results.Select(r => r.definition).Where(d => d != "").ToList();

			Assert.Equal(new[] { "edificio para vivir", "familia & hogar" }, lines);
		}

		[Fact]
		public void AReplyThatIsNotJsonGivesNoResults()
		{
			Assert.Empty(Logic.CleanDictionaryResponse("<html>error</html>").data.results);
		}
	}
}
