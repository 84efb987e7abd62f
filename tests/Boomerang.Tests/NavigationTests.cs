/*
 * Registers two pages by name on the shared navigator and returns to one by name alone. It then
 * navigates home with the third argument true and expects the other stored page to be gone, so
 * naming it again throws.
 */
using System;
using Boomerang.ViewModel;
using Xunit;

namespace Boomerang.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void J17_NavigationReturnsToStoredPagesAndDropsDisposedOnes()
        {
            var common = CommonViewModel.Current;
            var home = new MessageViewModel(MessageType.Info, "@home");
            var print = new MessageViewModel(MessageType.Info, "@print");
            common.NavigateToPage("Home", home);
            common.NavigateToPage("Print", print);

            common.NavigateToPage("Home");
            Assert.Same(home, common.ActivePage);

            common.NavigateToPage("Print");
            common.NavigateToPage("Home", null, true);
            Assert.Equal("Home", common.ActivePageName);
            Assert.ThrowsAny<Exception>(() => common.NavigateToPage("Print"));
        }
    }
}
