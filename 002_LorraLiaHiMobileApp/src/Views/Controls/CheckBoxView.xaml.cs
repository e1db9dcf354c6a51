/*
 * Hosts a check box row whose state and taps are handled by a CheckBoxViewModel built from a
 * CheckBoxModel, the view's animated elements and an optional change callback. The view model is
 * created by the full constructor, or by Init after the parameterless one, and can run
 * CheckCommand once to start checked.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckBoxView : ContentView
    {
        public CheckBoxViewModel viewModel;
        public CheckBoxView(CheckBoxModel checkBox, bool check = false, Action callOnChangeState = null)
        {
            InitializeComponent();

            // The named XAML elements are passed in so the view model can animate them.
            // InitializeComponent must run first, or they are still null.
            BindingContext = viewModel = new CheckBoxViewModel(checkBox, ButtonAnim, LabelAnim, LabelUrlAnim, LabelRequiedAnim, callOnChangeState);
            if (check)
            {
                viewModel.CheckCommand.Execute(null);
            }
        }

        /// <summary>
        /// Leaves viewModel null until Init is called, so Checked changes are ignored until then.
        /// </summary>
        public CheckBoxView()
        {
            InitializeComponent();
        }

        public void Init(CheckBoxModel checkBox, bool check = false, Action callOnChangeState = null)
        {
            BindingContext = viewModel = new CheckBoxViewModel(checkBox, ButtonAnim, LabelAnim, LabelUrlAnim, LabelRequiedAnim, callOnChangeState); ;
            if (check)
            {
                viewModel.CheckCommand.Execute(null);
            }
        }

        /// <summary>
        /// Runs for any Checked change; a tap on the box goes through CheckCommand like a row tap,
        /// a change that only follows the bound IsChecked does nothing.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (viewModel != null && viewModel.IsChecked != e.Value)
                viewModel.CheckCommand.Execute(null);
        }
    }
}
