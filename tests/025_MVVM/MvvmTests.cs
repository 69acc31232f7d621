using System.Collections.Generic;
using MVVM;
using Xunit;

namespace Tests.MVVM
{
    public class MvvmTests
    {
        [Fact]
        public void DelegateCommandRunsItsActionAndReportsCanExecuteChanges()
        {
            object ran = null;
            var changes = 0;
            var command = new DelegateCommand(p => ran = p);
            command.CanExecuteChanged += (s, e) => changes++;

            command.SetCanExecute(false);
            Assert.False(command.CanExecute(null));
            command.SetCanExecute(true);
            Assert.True(command.CanExecute(null));
            command.Execute("parameter");

            Assert.Equal("parameter", ran);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void FormatStringCommandFormatsOnlyWhenGivenArguments()
        {
            Assert.Equal("{0} stays", new FormatStringCommand("{0} stays").ToString());
            Assert.Equal("3 corrections", new FormatStringCommand("{0} corrections", 3).ToString());
            Assert.Equal(string.Empty, new FormatStringCommand(null).ToString());
            Assert.Equal(new FormatStringCommand("{0}", 1), new FormatStringCommand("{0}", 1));
            Assert.NotEqual(new FormatStringCommand("{0}", 1), new FormatStringCommand("{0}", 2));
        }

        [Fact]
        public void DialogViewModelNotifiesTitleChangesAndCancelCloses()
        {
            var dialog = new DialogViewModel();
            var changed = new List<string>();
            var closed = false;
            dialog.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            dialog.Close = () => closed = true;

            dialog.Title = new FormatStringCommand("Title");
            dialog.CancelCommand.Execute(null);

            Assert.Equal(new[] { "Title" }, changed);
            Assert.True(closed);
        }
    }
}
