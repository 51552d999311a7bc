// Замена библиотеки ModernUI for WPF (FirstFloor.ModernUI; её нет в реестре пакетов).
// Только то, что вызывают код и XAML RouteLib.UI: окно с меню ссылок на страницы (ModernWindow, LinkGroup, Link),
// фрейм страниц (ModernFrame, NavigationHelper.FindFrame, команда GoToPage), диалог с кнопками (ModernDialog),
// NotifyPropertyChanged и RelayCommand. Работает на WPF; оформление — в Themes/Generic.xaml.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Controls;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Presentation")]
[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Windows.Controls")]

namespace FirstFloor.ModernUI.Presentation
{
    /// <summary>Основа моделей представления: извещение об изменении свойства.</summary>
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>Команда из делегатов выполнения и проверки.</summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);

        public void Execute(object parameter) => execute(parameter);
    }

    /// <summary>Ссылка меню окна на страницу.</summary>
    public class Link
    {
        public string DisplayName { get; set; }
        public Uri Source { get; set; }
    }

    /// <summary>Группа ссылок меню окна.</summary>
    public class LinkGroup
    {
        public string DisplayName { get; set; }
        public ObservableCollection<Link> Links { get; } = new ObservableCollection<Link>();
    }
}

namespace FirstFloor.ModernUI.Windows.Controls
{
    /// <summary>Окно: сверху меню ссылок (MenuLinkGroups), под ним фрейм со страницей ContentSource.</summary>
    public class ModernWindow : Window
    {
        public static readonly DependencyProperty ContentSourceProperty =
            DependencyProperty.Register(nameof(ContentSource), typeof(Uri), typeof(ModernWindow));

        static ModernWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ModernWindow), new FrameworkPropertyMetadata(typeof(ModernWindow)));
        }

        public ObservableCollection<LinkGroup> MenuLinkGroups { get; } = new ObservableCollection<LinkGroup>();

        public Uri ContentSource
        {
            get { return (Uri)GetValue(ContentSourceProperty); }
            set { SetValue(ContentSourceProperty, value); }
        }
    }

    /// <summary>Фрейм: показывает страницу XAML по адресу Source; переходит по команде NavigationCommands.GoToPage
    /// (текущим значением, так что привязка Source к ContentSource окна остаётся).</summary>
    public class ModernFrame : ContentControl
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register(nameof(Source), typeof(Uri), typeof(ModernFrame),
                new PropertyMetadata(null, (d, e) => ((ModernFrame)d).Content = e.NewValue == null ? null : Application.LoadComponent((Uri)e.NewValue)));

        public ModernFrame()
        {
            CommandBindings.Add(new CommandBinding(NavigationCommands.GoToPage, (s, e) =>
            {
                SetCurrentValue(SourceProperty, e.Parameter as Uri ?? new Uri(e.Parameter.ToString(), UriKind.Relative));
                e.Handled = true;
            }));
        }

        public Uri Source
        {
            get { return (Uri)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
    }

    /// <summary>Диалог: содержимое и ряд кнопок Buttons внизу.</summary>
    public class ModernDialog : Window
    {
        public static readonly DependencyProperty ButtonsProperty =
            DependencyProperty.Register(nameof(Buttons), typeof(IEnumerable<Button>), typeof(ModernDialog));

        static ModernDialog()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ModernDialog), new FrameworkPropertyMetadata(typeof(ModernDialog)));
        }

        public ModernDialog()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            OkButton = CreateButton("ок", true, () => DialogResult = true);
            // кнопка отмены закрывает модальный диалог с DialogResult = false сама (IsCancel)
            CancelButton = new Button { Content = "отмена", MinWidth = 80, Margin = new Thickness(4, 0, 0, 0), IsCancel = true };
            Buttons = new[] { OkButton };
        }

        public Button OkButton { get; private set; }
        public Button CancelButton { get; private set; }

        public IEnumerable<Button> Buttons
        {
            get { return (IEnumerable<Button>)GetValue(ButtonsProperty); }
            set { SetValue(ButtonsProperty, value); }
        }

        private static Button CreateButton(string content, bool isDefault, Action click)
        {
            var button = new Button { Content = content, MinWidth = 80, Margin = new Thickness(4, 0, 0, 0), IsDefault = isDefault };
            button.Click += (s, e) => click();
            return button;
        }

        /// <summary>Сообщение с кнопками по MessageBoxButton; возвращает нажатую кнопку (None, если окно закрыто иначе).</summary>
        public static MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button, Window owner = null)
        {
            var result = MessageBoxResult.None;
            var dlg = new ModernDialog
            {
                Title = title,
                Content = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, MaxWidth = 600 }
            };
            if (owner != null)
                dlg.Owner = owner;
            Button make(string content, MessageBoxResult value, bool isDefault) =>
                CreateButton(content, isDefault, () => { result = value; dlg.Close(); });
            switch (button)
            {
                case MessageBoxButton.OK:
                    dlg.Buttons = new[] { make("ок", MessageBoxResult.OK, true) };
                    break;
                case MessageBoxButton.OKCancel:
                    dlg.Buttons = new[] { make("ок", MessageBoxResult.OK, true), make("отмена", MessageBoxResult.Cancel, false) };
                    break;
                case MessageBoxButton.YesNo:
                    dlg.Buttons = new[] { make("да", MessageBoxResult.Yes, true), make("нет", MessageBoxResult.No, false) };
                    break;
                default:
                    dlg.Buttons = new[] { make("да", MessageBoxResult.Yes, true), make("нет", MessageBoxResult.No, false), make("отмена", MessageBoxResult.Cancel, false) };
                    break;
            }
            dlg.ShowDialog();
            return result;
        }
    }
}

namespace FirstFloor.ModernUI.Windows.Navigation
{
    public static class NavigationHelper
    {
        /// <summary>
        /// Фрейм по имени: "_top" — самый верхний фрейм над элементом (или первый фрейм внутри него, если элемент — окно),
        /// иначе ближайший фрейм-предок с этим именем.
        /// </summary>
        public static ModernFrame FindFrame(string name, FrameworkElement context)
        {
            var ancestors = new List<ModernFrame>();
            for (DependencyObject d = context; d != null; d = VisualTreeHelper.GetParent(d))
                if (d is ModernFrame f)
                    ancestors.Add(f);
            if (name == "_top")
                return ancestors.LastOrDefault() ?? findChild(context);
            return ancestors.FirstOrDefault(f => f.Name == name);
        }

        private static ModernFrame findChild(DependencyObject parent)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var frame = child as ModernFrame ?? findChild(child);
                if (frame != null)
                    return frame;
            }
            return null;
        }
    }
}
