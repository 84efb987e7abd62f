using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Boomerang.ViewModel;

namespace Boomerang.Tests
{
    /// <summary>
    /// Drives the pages the way their views do: opens them from the home page's commands, picks
    /// list items and types values into the input blocks by their headers.
    /// </summary>
    internal static class Pages
    {
        public static HomeViewModel Home()
        {
            // The settings view model needs the WPF main window; the home page only reads its
            // selected language index here.
            return new HomeViewModel((SettingsViewModel)RuntimeHelpers.GetUninitializedObject(typeof(SettingsViewModel)));
        }

        public static T Open<T>(ICommand command) where T : ViewModelBase
        {
            command.Execute(null);
            return (T)CommonViewModel.Current.ActivePage;
        }

        /// <summary>
        /// Chooses a branch such as "@based_on_calculation" and gives its input.
        /// </summary>
        public static AutoGenerateSelectorViewModel Branch(SelectorManagerViewModel page, string title)
        {
            var root = (SelectorInputCategoryViewModel)page.Selector;
            root.SelectedChild = root.Children.First(i => i.Title == title);
            return (AutoGenerateSelectorViewModel)((SelectorInputCategoryViewModel)root.SelectedChild).SelectedChild;
        }

        public static ListInputBlockViewModel List(AutoGenerateSelectorViewModel input, string header)
        {
            return (ListInputBlockViewModel)input.DataInputBlocks.First(i => i.Header == header).Content;
        }

        public static void Choose<T>(AutoGenerateSelectorViewModel input, string header, Func<T, bool> match)
        {
            var list = List(input, header);
            list.SelectedItem = list.Items.First(i => i.Contenct is T && match((T)i.Contenct));
        }

        public static void Enter(AutoGenerateSelectorViewModel input, string header, string value)
        {
            ((ValueInputBlockViewModel)input.DataInputBlocks.First(i => i.Header == header).Content).Value = value;
        }

        public static void CondenserCalculation(AutoGenerateSelectorViewModel input)
        {
            Enter(input, "@condenser_capacity", "20");
            Enter(input, "@delta_t_celsius", "10");
            Enter(input, "@environment_temperature_celsius", "35");
            Enter(input, "@amsl_meter", "0");
        }

        public static ViewModelBase Execute(SelectorManagerViewModel page)
        {
            page.ExecuteCommand.Execute(null);
            return page.Output;
        }
    }
}
