using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Tests.Settings
{
	public class ApplicationSettingsTests
	{
		[Fact]
		public void WholeInstanceSurvivesXmlSerializer()
		{
			var settings = new ApplicationSettings();
			settings.AppBar.Market = AppBarSettings.Marketplace.LTI;
			settings.AppBar.FeatureItems.Add(new FeatureItem("Homophones", "ToolbarHomophones", true, "Homophones"));
			settings.Speech.PronunciationItems.Add(new PronunciationItem { OriginalWord = "Jalnetro", Pronunciation = "jal net ro" });
			settings.StudySkills.CollectOrder = StudySkillsSettings.HighlightOrderBy.orderByTime;

			var serializer = new XmlSerializer(typeof(ApplicationSettings));
			var xml = new StringWriter();
			serializer.Serialize(xml, settings);
			var loaded = (ApplicationSettings)serializer.Deserialize(new StringReader(xml.ToString()));

			Assert.Equal(AppBarSettings.Marketplace.LTI, loaded.AppBar.Market);
			Assert.Equal("ToolbarHomophones", Assert.Single(loaded.AppBar.FeatureItems).sUIName);
			Assert.Equal("jal net ro", Assert.Single(loaded.Speech.PronunciationItems).Pronunciation);
			Assert.Equal(StudySkillsSettings.HighlightOrderBy.orderByTime, loaded.StudySkills.CollectOrder);
		}

		[Fact]
		public void AppBarRaisesPropertyChangedOnlyForANewValue()
		{
			var appBar = new AppBarSettings();
			var changed = new List<string>();
			appBar.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

			appBar.Language = "fr";
			appBar.Language = "fr";
			appBar.DockType = 0;

			Assert.Equal(new[] { "Language", "DockType" }, changed);
		}
	}
}
