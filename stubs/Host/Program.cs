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
    if (button != null)
    {
        button.SendClicked();
    }
    else if (equals > 0 && page.FindByName<object>(line[..equals]) is Entry entry)
    {
        entry.Text = line[(equals + 1)..];
    }
    else if (equals > 0 && page.FindByName<object>(line[..equals]) is Picker picker)
    {
        picker.SelectedIndex = picker.Items.IndexOf(line[(equals + 1)..]);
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
    foreach (var view in page.GetVisualTreeDescendants().OfType<View>().Where(v => v.IsVisible))
    {
        var shown = view switch
        {
            Button b => ($"Button {b.Text}", b.TextColor, b.FontFamily),
            Entry e => ($"Entry {e.StyleId}: {e.Text}", e.TextColor, e.FontFamily),
            Label l => ($"Label {l.Text}", l.TextColor, l.FontFamily),
            Picker p => ($"Picker {p.StyleId}: {p.SelectedItem}", p.TextColor, p.FontFamily),
            _ => default,
        };
        if (shown.Item1 != null)
        {
            Console.WriteLine($"  {shown.Item1} (colour {shown.Item2?.ToArgbHex()}, font {shown.Item3})");
        }
    }
}
