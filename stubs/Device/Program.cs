// Stand-in for the Android device: starts MainActivity as Android would, then prints the screen
// before and after each typed line (`trip <json>`, `event <json>` or `tap <text>`; see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;
using PelveDex.Droid;
using PelveDex.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

FormsAppCompatActivity.Launch<MainActivity>();
PrintScreen();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 2);
    string argument = words.Length > 1 ? words[1] : "";
    if (words[0] == "trip")
        await NavigationManager.Instance.PushAsync(new SWTripTicketListPage(JsonSerializer.Deserialize<Trip>(argument)));
    else if (words[0] == "event")
        await NavigationManager.Instance.PushAsync(new SWTripTicketListPage(JsonSerializer.Deserialize<TripEvent>(argument)));
    else if (words[0] == "tap")
        Tap(argument);
    PrintScreen();
}

static Page CurrentPage() => ((NavigationPage)Application.Current.MainPage).CurrentPage;

static IEnumerable<Element> Tree(Element element) =>
    new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

static string Text(Element element) => element is Button button ? "[" + button.Text + "]" : (element as Label)?.Text;

static void PrintScreen()
{
    Console.WriteLine("== " + CurrentPage().Title);
    foreach (string text in Tree(CurrentPage()).Select(Text).Where(text => text != null))
        Console.WriteLine(text);
}

static void Tap(string text)
{
    Element target = Tree(CurrentPage()).FirstOrDefault(element => Text(element)?.Contains(text) == true);
    if (target is Button button)
        button.SendClicked();
    // A tap on a label reaches the nearest view, itself or a parent, that recognises taps.
    for (Element element = target as Label; element != null; element = element.Parent)
    {
        if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer recognizer)
        {
            recognizer.SendTapped(view);
            return;
        }
    }
}
