using System.Linq;
using System.Windows.Forms;
using RW8.Homophones;
using Xunit;

namespace Tests.RW8Homophones
{
	public class HomophonesFormTests
	{
		[Fact]
		public void AWordTypedInShowsItsMeaningAndOtherWordsNone()
		{
			Homophones.Instance.LocationType = Homophones.LocalType.en;
			Homophones.Instance.Initialise();
			using (HomophonesForm form = new HomophonesForm())
			{
				TextBox word = form.Controls.OfType<TextBox>().Single();
				Label meaning = form.Controls.OfType<Label>().Single();

				word.Text = "there";
				Assert.Equal("in or at that place", meaning.Text);

				word.Text = "table";
				Assert.Equal(string.Empty, meaning.Text);
			}
		}
	}
}
