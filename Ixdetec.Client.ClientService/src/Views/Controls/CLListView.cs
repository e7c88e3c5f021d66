using System.Windows.Input;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    /// <summary>
    /// List of T whose tapped item is handed to SelectedCommand. Unless keepSelection is set, the
    /// selection is cleared again after the command, so the same row can be tapped twice.
    /// </summary>
    public class CLListView<T> : ListView
    {
        public static readonly BindableProperty SelectedCommandProperty =
            BindableProperty.Create(nameof(SelectedCommand), typeof(ICommand), typeof(CLListView<T>), null);

        readonly bool _keepSelection;

        public CLListView(bool keepSelection)
        {
            _keepSelection = keepSelection;
            ItemSelected += OnItemSelected;
        }

        public ICommand SelectedCommand
        {
            get { return (ICommand)GetValue(SelectedCommandProperty); }
            set { SetValue(SelectedCommandProperty, value); }
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is T))
            {
                return;
            }
            var command = SelectedCommand;
            if (command != null && command.CanExecute(e.SelectedItem))
            {
                command.Execute(e.SelectedItem);
            }
            if (!_keepSelection)
            {
                SelectedItem = null;
            }
        }
    }

    /// <summary>
    /// A row of text for CLListView.
    /// </summary>
    public class ListItem
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Text cell that takes its text from the ListItem it is bound to, again each time the list
    /// reuses it for another item.
    /// </summary>
    public class RebindableTextViewCell : TextCell
    {
        public RebindableTextViewCell()
        {
            this.SetBinding(TextProperty, nameof(ListItem.Text));
        }
    }
}
