/*
 * xUnit tests that launch MainActivity afresh for every test, because xUnit builds a new AppTests
 * instance per test. Each test then inspects pages through their logical element tree, flattened
 * into texts. Parallel runs are switched off because tests share static state:
 * Application.Current, its navigation stack and Console.Out. The Trip helper builds a fixture with
 * three tickets, two tagged with a carrier, and one partial trip per mode code given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Evletro.Common.Droid.Util;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Views.Effects;
using Com.Evletro.Companion.Droid.Navigation;
using Com.Evletro.Companion.Views;
using PelveDex.Droid;
using PelveDex.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppTests
{
    private readonly MainActivity _activity = FormsAppCompatActivity.Launch<MainActivity>();

    /// <summary>
    /// Depth-first with each parent before its children, so texts come out in layout order.
    /// </summary>
    private static IEnumerable<Element> Tree(Element element) =>
        new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

    /// <summary>
    /// Puts the title first, then every label or button text in tree order, joined by '|' so a
    /// whole screen compares as one string.
    /// </summary>
    private static string Screen(Page page) =>
        string.Join("|", Tree(page).Select(e => (e as Label)?.Text ?? (e as Button)?.Text).Where(text => text != null).Prepend(page.Title));

    private static Trip Trip(string carrier, params int[] motCodes) => new Trip
    {
        Tickets = new List<Ticket>
        {
            new Ticket { Key = "Child Return", Name = "Child Return", Fare = 1.25m, Attributes = { ["CARRIER"] = carrier } },
            new Ticket { Key = "Day", Name = "Day", Fare = 6m, Attributes = { ["CARRIER"] = carrier } },
            new Ticket { Key = "Adult Single", Name = "Adult Single", Fare = 4.5m }
        },
        PartialTrips = motCodes.Select(mot => new PartialTrip { Line = new Line { MotCode = mot } }).ToList()
    };

    [Fact]
    public void StartLoadsTheAppWithItsStylesAndRegistersTheActivity()
    {
        Assert.Equal(Color.FromHex("#FFA700"), Application.Current.Resources["PrimaryColor"]);
        Assert.IsType<Style>(Application.Current.Resources["LabelSmallStyle"]);
        Assert.Equal(Resource.Layout.ACL_NAV_navigationbar, FormsAppCompatActivity.ToolbarResource);
        Assert.Equal("sw", AndroidDeviceAndAppInfo.AppUriScheme);
        Assert.Equal("sw", typeof(MainActivity).GetCustomAttribute<global::Android.App.IntentFilterAttribute>().DataScheme);
        // Passes only if launching registered this very instance rather than an activity from an
        // earlier test.
        Assert.Same(_activity, AndroidNavigationService.CurrentActivity);
    }

    [Fact]
    public void TripPageShowsTheFourRowsTheLinksOfItsModesAndTheMoreButtonLast()
    {
        // With Trip("LTA", 7, 0), the rows show Adult Single at 4.50 and Child Return at 1.25, and
        // 0.00 where the trip has no such ticket. Modes 7 and 0 each add a link before the general
        // one, and the LTA tickets add More tickets last.
        Assert.Equal("Tickets|Adult Single|4.50|Adult Return|0.00|Child Single|0.00|Child Return|1.25|National Express fares here|"
            + "Megabus fares here|Rail fares here|Fares and Tickets Information|More tickets", Screen(new SWTripTicketListPage(Trip("LTA", 7, 0))));
    }

    [Fact]
    public void EventPageShowsPlaceholdersAndTheGeneralLinkAlone()
    {
        var page = new SWTripTicketListPage(new TripEvent { Line = new Line { MotCode = 5 } });

        // A trip event carries no tickets, so every row reads 0.00, and mode 5 adds no mode link.
        Assert.Equal("Tickets|Adult Single|0.00|Adult Return|0.00|Child Single|0.00|Child Return|0.00|Fares and Tickets Information", Screen(page));
    }

    [Fact]
    public void TappingALinkOpensItsUrlInTheBrowser()
    {
        // The label's parent is the tappable view, and its only recognizer is fired directly, as a
        // tap would fire it.
        var link = (View)Tree(new SWTripTicketListPage(Trip(null, 0))).Single(e => (e as Label)?.Text == "Rail fares here").Parent;
        TextWriter console = Console.Out;
        var output = new StringWriter();
        // OpenUriAction prints the address to the console, so output is captured here and the
        // console is restored straight after the tap.
        Console.SetOut(output);
        ((TapGestureRecognizer)link.GestureRecognizers.Single()).SendTapped(link);
        Console.SetOut(console);

        Assert.Equal("browser: https://www.nationalrail.co.uk", output.ToString().Trim());
    }

    [Fact]
    public async Task MoreButtonPushesTheLtaTickets()
    {
        var page = new SWTripTicketListPage(Trip("LTA", 7));
        // The page must be on the stack so that the page the button pushes lands on top and
        // becomes CurrentPage.
        await NavigationManager.Instance.PushAsync(page);

        Tree(page).OfType<Button>().Single().SendClicked();

        // Only the two tickets whose carrier is LTA are listed, in trip order, and 6m shows as
        // 6.00.
        Assert.Equal("More tickets|Child Return|1.25|Day|6.00", Screen(((NavigationPage)Application.Current.MainPage).CurrentPage));
    }

    [Fact]
    public void OnlyAnExactLtaCarrierGivesTheMoreButton()
    {
        // A lower-case carrier leaves the general link last, so the carrier match is
        // case-sensitive.
        Assert.EndsWith("Information", Screen(new SWTripTicketListPage(Trip("lta"))));
    }

    [Fact]
    public async Task StylesReachASwitchAndAnOdvInputView()
    {
        var toggle = new Switch();
        var input = new OdvInputView { Style = (Style)Application.Current.Resources["OdvInputViewSelected"] };
        // Pushing the page parents both views under the application, whose resources the toggle
        // needs in order to get a colour other than the default.
        await NavigationManager.Instance.PushAsync(new ContentPage { Content = new StackLayout { Children = { toggle, input } } });

        Assert.Equal(Color.FromHex("#ffffa700"), toggle.GetValue(SwitchEffect.TrackColorActiveProperty));
        var frame = (Frame)input.Content;
        // In #aarrggbb form, an alpha of 00 makes the frame fully transparent.
        Assert.Equal(Color.FromHex("#00ffffff"), frame.BackgroundColor);
        Assert.Equal(Color.White, ((Entry)frame.Content).TextColor);
    }
}
