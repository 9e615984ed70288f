// Stand-in for the device: does Android's part of the start (the application, then the main activity),
// prints the page on top, and reads one line at a time: a visible button's text taps that button,
// Name=value types value into the Entry, or picks it in the Picker, with that x:Name.
using Android.App;
using Android.Runtime;
using CamisaLiverpool;

var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
application.OnCreate();
new Instrumentation().CallActivityOnCreate(new MainActivity(), null);
Print();

while (Console.ReadLine() is string line)
{
    var page = TopPage();
    var button = page.GetVisualTreeDescendants().OfType<Button>().FirstOrDefault(b => b.IsVisible && b.Text == line);
    int equals = line.IndexOf('=');
    var named = equals > 0 ? page.FindByName<object>(line[..equals]) : null;
    string value = line[(equals + 1)..];
    if (button != null)
    {
        button.SendClicked();
    }
    else if (named is Entry entry)
    {
        entry.Text = value;
    }
    else if (named is Picker picker)
    {
        picker.SelectedIndex = picker.Items.IndexOf(value);
    }
    else
    {
        Console.WriteLine($"nothing to tap or type for: {line}");
    }
    Print();
}

static Page TopPage()
{
    var page = Microsoft.Maui.Controls.Application.Current!.Windows[0].Page!;
    return page is NavigationPage navigation ? navigation.CurrentPage : page;
}

static void Print()
{
    var page = TopPage();
    var background = page.BackgroundImageSource is FileImageSource image ? image.File : page.BackgroundColor?.ToArgbHex();
    Console.WriteLine($"== {page.GetType().Name}, background {background}");
    foreach (var view in page.GetVisualTreeDescendants().OfType<View>().Where(v => v.IsVisible && v is Button or Entry or Label or Picker))
    {
        var style = (ITextStyle)view;
        var text = view switch
        {
            Button b => b.Text,
            Entry e => e.Text,
            Label l => l.Text,
            _ => ((Picker)view).SelectedItem,
        };
        Console.WriteLine($"  {view.GetType().Name} {view.StyleId}: {text} (colour {style.TextColor?.ToArgbHex()}, font {style.Font.Family})");
    }
}
