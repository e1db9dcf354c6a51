/*
 * Binds the menu page to a new MenuViewModel and highlights the tapped row in orange-red,
 * returning the previously tapped row to transparent so only one row stays highlighted.
 */
using System;
using System.ComponentModel;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views
{
    [DesignTimeVisible(false)]
    public partial class MenuPage : ContentPage
    {
        /// <summary>
        /// Holds the last tapped row. It stays null until the first tap, so there is nothing to
        /// reset then.
        /// </summary>
        private StackLayout _selected;
        private MenuViewModel _viewModel;
        public MenuPage()
        {
            InitializeComponent();
            this.BindingContext = _viewModel = new MenuViewModel();
        }
        
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_selected != null)
            {
                _selected.BackgroundColor = Color.Transparent;
            }

            _selected = sender as StackLayout;
            _selected.BackgroundColor = Color.OrangeRed;
        }
    }
}
