using System.Collections.Generic;
using Xunit;

namespace Tests.Settings
{
	public class ApplicationSettingsTests
	{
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
