/*
 * Builds the add-card popup's view tree in code: a bottom-anchored rounded frame holding a form, a
 * checkbox and an add button. Every text and error-visibility value is a binding path resolved
 * against the page's binding context, so the view model must expose those names. Static helpers
 * create each entry, underline, placeholder and error label, and InitializeComponent composes them
 * row by row.
 */
using LorraLia.Hi.MobileApp.CustomControls;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Preferences;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    public partial class AddCardPopupPage : PopupPage
    {
        /// <summary>
        /// Error labels are built before their rows so each is kept in a page member as well as
        /// placed in the layout. The frame's -50 bottom margin pushes its lower rounded corners
        /// past the root's bottom edge. The button scales to 0.8 while pressed.
        /// </summary>
        private void InitializeComponent()
        {
            Animation = new ScaleAnimation
            {
                PositionIn = MoveAnimationOptions.Bottom,
                PositionOut = MoveAnimationOptions.Bottom,
                ScaleIn = 1.2,
                ScaleOut = 0.8,
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = false
            };

            var formLayout = new StackLayout
            {
                Padding = new Thickness(50, 30)
            };

            var titleLabel = new Label
            {
                Style = GetStyle("PopupTitleLabelStyle"),
                Margin = new Thickness(0, 0, 0, 50)
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            formLayout.Children.Add(titleLabel);

            formLayout.Children.Add(CreateEntry("Model.Name", false));
            formLayout.Children.Add(CreateLine());
            formLayout.Children.Add(CreatePlaceholderLabel("NamePlaceholder"));

            formLayout.Children.Add(CreateEntry("Model.CardNumber", false));
            formLayout.Children.Add(CreateLine());
            NumberErrorText = CreateErrorLabel("NumberErrortext", "NumberIsError");
            formLayout.Children.Add(CreateLabelBlock("NumberPlaceholder", NumberErrorText));

            var nameRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            FirstNameErrorText = CreateErrorLabel("FirstNameErrortext", "FirstNameIsError");
            nameRow.Children.Add(CreateField("Model.FirstName", false, "FirstNamePlaceholder", FirstNameErrorText));
            LastNameErrorText = CreateErrorLabel("LastNameErrortext", "LastNameIsError");
            nameRow.Children.Add(CreateField("Model.LastName", false, "LastNamePlaceholder", LastNameErrorText));
            formLayout.Children.Add(nameRow);

            var validityRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            MonthErrorText = CreateErrorLabel("MonthErrortext", "MonthIsError");
            validityRow.Children.Add(CreateField("Model.CardValidToMonth", true, "MonthPlaceholder", MonthErrorText));
            validityRow.Children.Add(new Label { Text = "/" });
            YearErrorText = CreateErrorLabel("YearErrortext", "YearIsError");
            validityRow.Children.Add(CreateField("Model.CardValidToYear", true, "YearPlaceholder", YearErrorText));
            CvvCodeErrorText = CreateErrorLabel("CvvCodeErrortext", "CvvCodeIsError");
            validityRow.Children.Add(CreateField("Model.CvvCode", true, "CvvCodePlaceholder", CvvCodeErrorText));
            formLayout.Children.Add(validityRow);

            var checkBoxRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 20, 0, 0)
            };
            var checkBox = new CheckBox();
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            checkBox.Color = (Color)Application.Current.Resources["PinkColor"];
            checkBoxRow.Children.Add(checkBox);
            var checkBoxLabel = new Label
            {
                Style = GetStyle("StandardEntryLabelStyle"),
                VerticalOptions = LayoutOptions.Center
            };
            checkBoxLabel.SetBinding(Label.TextProperty, "CheckBoxText");
            checkBoxRow.Children.Add(checkBoxLabel);
            formLayout.Children.Add(checkBoxRow);

            var addButton = new Button
            {
                Style = GetStyle("TransparentButtonStyle")
            };
            addButton.SetBinding(Button.TextProperty, "AddButtonText");
            addButton.Clicked += ShakeErrors;
            addButton.SetBinding(Button.CommandProperty, "AddCommand");
            addButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            addButton.Margin = new Thickness(0, 20, 0, 30);
            addButton.Padding = new Thickness(10);

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            var normalState = new VisualState { Name = "Normal" };
            normalState.Setters.Add(new Setter { Property = VisualElement.ScaleProperty, Value = 1d });
            commonStates.States.Add(normalState);
            var pressedState = new VisualState { Name = "Pressed" };
            pressedState.Setters.Add(new Setter { Property = VisualElement.ScaleProperty, Value = 0.8 });
            commonStates.States.Add(pressedState);
            VisualStateManager.GetVisualStateGroups(addButton).Add(commonStates);
            formLayout.Children.Add(addButton);

            var frame = new Frame
            {
                BorderColor = Color.White,
                CornerRadius = 50f,
                BackgroundColor = (Color)Application.Current.Resources["WhiteColor"],
                Margin = new Thickness(0, 0, 0, -50),
                Content = formLayout
            };

            var rootLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End,
                MinimumHeightRequest = 200d
            };
            rootLayout.Children.Add(frame);

            Content = rootLayout;
        }

        private static Style GetStyle(string key)
        {
            // The resource under the key must be a Style, or the cast throws InvalidCastException.
            return (Style)Application.Current.Resources[key];
        }

        private static EntryNoLine CreateEntry(string textPath, bool numeric)
        {
            var entry = new EntryNoLine
            {
                Style = GetStyle("EntryStyle")
            };
            entry.SetBinding(Entry.TextProperty, textPath);
            // Numeric fields get the numeric keyboard; others keep the default.
            if (numeric)
            {
                entry.Keyboard = Keyboard.Numeric;
            }
            return entry;
        }

        private static BoxView CreateLine()
        {
            return new BoxView
            {
                Style = GetStyle("StandardEntryLineBoxViewStyle")
            };
        }

        private static Label CreatePlaceholderLabel(string textPath)
        {
            var label = new Label
            {
                Style = GetStyle("StandardEntryLabelStyle")
            };
            label.SetBinding(Label.TextProperty, textPath);
            return label;
        }

        private static Label CreateErrorLabel(string textPath, string visiblePath)
        {
            var label = new Label
            {
                Style = GetStyle("ErrorLabelStyle")
            };
            label.SetBinding(Label.TextProperty, textPath);
            // The second path must be a boolean on the view model; it shows or hides the error
            // text.
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return label;
        }

        private static StackLayout CreateLabelBlock(string placeholderPath, Label errorLabel)
        {
            var block = new StackLayout
            {
                Style = GetStyle("StandardEntryStackLayoutStyle")
            };
            block.Children.Add(CreatePlaceholderLabel(placeholderPath));
            block.Children.Add(errorLabel);
            return block;
        }

        private static StackLayout CreateField(string textPath, bool numeric, string placeholderPath, Label errorLabel)
        {
            // FillAndExpand lets fields placed side by side in a horizontal row share its width.
            var field = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            field.Children.Add(CreateEntry(textPath, numeric));
            field.Children.Add(CreateLine());
            // The placeholder and error label sit below the entry and its underline.
            field.Children.Add(CreateLabelBlock(placeholderPath, errorLabel));
            return field;
        }
    }
}
