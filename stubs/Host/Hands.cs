// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the user's hands. What a touch or a keyboard does through the platform's controls, done on the
// app's MAUI elements: typing sets Text, a tap sends Clicked or the tap gesture, choosing sets the
// selection, the back key goes to the window's page.
using System.Globalization;
using System.Reflection;

namespace MiriVel.Host;

/// <summary>What a name given in a command points at.</summary>
public sealed class Target
{
    public SceneNode Node { get; internal set; }

    public HostDialog Dialog { get; internal set; }

    public string DialogButton { get; internal set; }

    public ToolbarItem ToolbarItem { get; internal set; }

    public object Element => Node?.Element ?? ToolbarItem;
}

public static class Hands
{
    static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

    /// <summary>The view whose tap gesture a tap on this element reaches (the element or one it sits in).</summary>
    public static View TapTarget(SceneNode node)
    {
        for (var n = node; n != null; n = n.Parent)
        {
            if (n.Element is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                return v;
            if (n.Element is Page)
                break;
        }
        return null;
    }

    /// <summary>Finds an element as a person would: dialogs and open popups first, then the toolbar and the page; by name, else by the text it shows.</summary>
    public static Target Find(Scene scene, string name, out string problem)
    {
        problem = null;
        name = (name ?? "").Trim();
        if (name == "")
        {
            problem = "no name given";
            return null;
        }
        if (scene.Dialogs.Count > 0)
        {
            var d = scene.Dialogs[^1];
            var button = d.Buttons.FirstOrDefault(b => string.Equals(b, name, StringComparison.OrdinalIgnoreCase))
                ?? d.Buttons.FirstOrDefault(b => b != null && b.Contains(name, StringComparison.OrdinalIgnoreCase));
            if (button != null)
                return new Target { Dialog = d, DialogButton = button };
            if (d.HasInput && (name.Equals("input", StringComparison.OrdinalIgnoreCase) || name.Equals("prompt", StringComparison.OrdinalIgnoreCase)))
                return new Target { Dialog = d };
            problem = $"a {d.Kind.ToLowerInvariant()} is open; answer it first: {string.Join(" ", d.Buttons.Select(b => $"[{b}]"))}";
            return null;
        }
        var open = scene.OpenPopups.ToList();
        foreach (var popup in Enumerable.Reverse(open))
        {
            var hit = Match(popup.Nodes.Where(n => n.Visible).ToList(), name);
            if (hit != null)
                return new Target { Node = hit };
        }
        var tool = scene.Page?.ToolbarItems?.FirstOrDefault(t => Same(t.Text, name) || Same(scene.NameOf(t), name));
        var onPage = Match(scene.Nodes.Where(n => n.Visible).ToList(), name);
        if (onPage == null && tool == null)
        {
            var hidden = Match(scene.AllNodes.Where(n => !n.Visible).ToList(), name);
            // The Android-only Google buttons are reached by their exact names, so their handlers can run here.
            if (hidden != null && hidden.Name == name && name is "LoginButtonGoogle" or "SignupButtonGoogle")
                return new Target { Node = hidden };
            problem = hidden != null ? $"{name} is not visible" : $"nothing named or showing \"{name}\" on the screen";
            return null;
        }
        if (open.Count > 0)
        {
            if (open.Any(p => p.IsModal))
            {
                problem = $"a popup is open; {name} is behind it";
                return null;
            }
            // A tap outside a popup that is not modal closes it, as Telerik's popup does.
            foreach (var p in open)
                Ui.Set(p.Popup, "IsOpen", false);
            problem = "the open popup closed (the tap was outside it)";
            return null;
        }
        return onPage != null ? new Target { Node = onPage } : new Target { ToolbarItem = tool };
    }

    static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

    static SceneNode Match(List<SceneNode> nodes, string name)
    {
        if (name.Contains('.'))
        {
            var q = nodes.FirstOrDefault(n => n.QualifiedName != null && (n.QualifiedName == name || n.QualifiedName.EndsWith("." + name, StringComparison.Ordinal)));
            if (q != null)
                return q;
        }
        return nodes.FirstOrDefault(n => n.Name == name)
            ?? nodes.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? nodes.FirstOrDefault(n => Same(TextOf(n.Element), name))
            ?? Unique(nodes.Where(n => TextOf(n.Element) is string t && t.Length > 0 && t.Contains(name, StringComparison.OrdinalIgnoreCase)));
    }

    static SceneNode Unique(IEnumerable<SceneNode> nodes)
    {
        var list = nodes.Take(2).ToList();
        return list.Count == 1 ? list[0] : null;
    }

    /// <summary>The text an element shows, to find it by.</summary>
    public static string TextOf(object e) => e switch
    {
        Label l => Screen.LabelText(l),
        Button b => b.Text,
        ToolbarItem t => t.Text,
        InputView i when !string.IsNullOrEmpty(i.Placeholder) => i.Placeholder,
        Image { Source: FileImageSource f } => f.File,
        Image { Source: UriImageSource u } => u.Uri?.ToString(),
        ImageButton { Source: FileImageSource f } => f.File,
        _ => Ui.Get(e, "Text") as string,
    };

    public static string Tap(HostSession session, Target target)
    {
        if (target.Dialog != null)
        {
            if (target.DialogButton == null)
                return "tap one of the dialog's buttons";
            session.CloseDialog(target.Dialog, target.DialogButton);
            return null;
        }
        if (target.ToolbarItem != null)
        {
            if (!target.ToolbarItem.IsEnabled)
                return $"{target.ToolbarItem.Text} is disabled";
            ((IMenuItemController)target.ToolbarItem).Activate();
            return null;
        }
        var e = target.Node.Element;
        if (e is VisualElement { IsEnabled: false })
            return $"{Name(target)} is disabled";
        switch (e)
        {
            case Button b:
                // Only Clicked and the button's command run here, and the same holds for the image
                // button below. A finger on a device button also raises Pressed and then Released,
                // and this stub never sends those.
                b.SendClicked();
                return null;
            case ImageButton ib:
                ib.SendClicked();
                return null;
            case CheckBox c:
                c.IsChecked = !c.IsChecked;
                return null;
            case Switch s:
                s.IsToggled = !s.IsToggled;
                return null;
        }
        if (Ui.IsType(e, "RadCheckBox"))
        {
            Ui.Set(e, "IsChecked", Ui.Get(e, "IsChecked") is not true);
            return null;
        }
        if (Ui.IsType(e, "RadButton") && e.GetType().GetMethod("SendClicked", Type.EmptyTypes) is MethodInfo click)
        {
            click.Invoke(e, null);
            return null;
        }
        var view = TapTarget(target.Node);
        if (view == null)
            return $"nothing happens when {Name(target)} is tapped";
        if (!view.IsEnabled)
            return $"{Name(target)} is disabled";
        SendTaps(view);
        return null;
    }

    static void SendTaps(View view)
    {
        var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
        var single = taps.Where(t => t.NumberOfTapsRequired <= 1).ToList();
        // One tap goes to every single-tap recognizer at once. If the view has only recognizers
        // that need two or more taps, it goes to all of them. On a device, a single tap never
        // completes a double-tap gesture.
        foreach (var t in single.Count > 0 ? single : taps)
            SendTapped.Invoke(t, new object[] { view, null });
    }

    /// <summary>
    /// A tap at a place inside a control: a grid's cell (ROW COLUMN: its button, else what in it
    /// takes a tap, else the row), or a scheduler's empty slot (yyyy-MM-dd HH:mm, or a date alone
    /// for the day's all-day slot) or appointment (by its subject) in the view shown.
    /// </summary>
    public static string TapIn(Target target, string place)
    {
        var e = target.Element;
        if (e is VisualElement { IsEnabled: false })
            return $"{Name(target)} is disabled";
        if (Ui.IsType(e, "RadScheduler"))
            return TapScheduler(target, place.Trim());
        var rows = Screen.GridRows(e);
        if (rows == null)
            return $"{Name(target)} has no cells or slots to tap";
        var parts = place.Trim().Split(' ', 2, StringSplitOptions.TrimEntries);
        if (parts.Length < 2 || !int.TryParse(parts[0], out var row))
            return "a grid cell is ROW COLUMN, e.g. 0 Date";
        if (row < 0 || row >= rows.Count)
            return $"{Name(target)} has {rows.Count} row{(rows.Count == 1 ? "" : "s")} (0 to {rows.Count - 1})";
        var headers = ((Ui.Get(e, "Columns") as System.Collections.IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
            .Select(c => Ui.Get(c, "HeaderText") as string ?? "").ToList();
        int index = headers.FindIndex(h => Same(h, parts[1]));
        if (index < 0 && !int.TryParse(parts[1], out index) || index < 0 || index >= rows[row].Cells.Count)
            return $"no column \"{parts[1]}\" in {{{string.Join(" | ", headers)}}}";
        var shown = Shown(rows[row].Cells[index]).ToList();
        switch (shown.FirstOrDefault(x => x is Button or ImageButton))
        {
            case Button { IsEnabled: false } or ImageButton { IsEnabled: false }:
                return "the cell's button is disabled";
            case Button b:
                b.SendClicked();
                return null;
            case ImageButton ib:
                ib.SendClicked();
                return null;
        }
        var view = shown.OfType<View>().FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
        for (Element p = rows[row].Cells[index]; view == null && p != null && p != e; p = p.Parent)
            if (p is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                view = v;
        if (view == null)
            return "nothing happens when the cell is tapped";
        SendTaps(view);
        return null;
    }

    static string TapScheduler(Target target, string place)
    {
        var e = target.Element;
        var from = (DateTime)Ui.Get(e, "VisibleStart");
        var to = (DateTime)Ui.Get(e, "VisibleEnd");
        var shown = Ui.Items(Ui.Get(e, "VisibleAppointments"));
        if (TryDate(place, out var when) && when != null)
        {
            if (when < from || when >= to)
                return $"{place} is not in the view ({from:yyyy-MM-dd} to {to.AddDays(-1):yyyy-MM-dd}); set {Name(target)} to another date or view first";
            e.GetType().GetMethod("OnSlotTapped").Invoke(e, new object[] { when.Value, !place.Contains(':') });
            return null;
        }
        var hits = shown.Where(a => Same(Ui.Get(a, "Subject") as string, place)).ToList();
        if (hits.Count == 0)
            hits = shown.Where(a => (Ui.Get(a, "Subject") as string)?.Contains(place, StringComparison.OrdinalIgnoreCase) == true).ToList();
        if (hits.Count != 1)
            return hits.Count == 0 ? $"no appointment \"{place}\" in the view, nor a slot (yyyy-MM-dd HH:mm)" : $"more than one appointment \"{place}\" in the view";
        e.GetType().GetMethod("OnAppointmentTapped").Invoke(e, new[] { hits[0] });
        return null;
    }

    static IEnumerable<object> Shown(object e)
    {
        if (e is VisualElement { IsVisible: false })
            yield break;
        yield return e;
        foreach (var c in Ui.Children(e))
            foreach (var d in Shown(c))
                yield return d;
    }

    public static string Swipe(Target target, string direction)
    {
        if (!Enum.TryParse<SwipeDirection>(direction, true, out var dir))
            return "swipe direction is one of left, right, up, down";
        for (var n = target.Node; n != null; n = n.Parent)
            if (n.Element is View v)
                foreach (var s in v.GestureRecognizers.OfType<SwipeGestureRecognizer>())
                    if ((s.Direction & dir) != 0)
                    {
                        s.SendSwiped(v, dir);
                        return null;
                    }
        return $"nothing happens when {Name(target)} is swiped {direction}";
    }

    /// <summary>The control a caption stands for: the first input after the label (before the next caption).</summary>
    public static Target InputAfter(Scene scene, Target target)
    {
        if (target?.Node?.Element is not Label)
            return target;
        var nodes = (target.Node.Popup == null ? scene.Nodes : scene.Popups.First(p => ReferenceEquals(p.Popup, target.Node.Popup)).Nodes)
            .Where(n => n.Visible).ToList();
        int i = nodes.IndexOf(target.Node);
        for (int j = i + 1; j >= 1 && j < nodes.Count && j <= i + 8; j++)
        {
            var e = nodes[j].Element;
            if (e is Label l && !string.IsNullOrWhiteSpace(Screen.LabelText(l)))
                break;
            if (IsInput(e))
                return new Target { Node = nodes[j] };
        }
        return target;
    }

    static bool IsInput(object e) => e is InputView or CheckBox or Switch or Picker or DatePicker or TimePicker or Slider or Stepper
        || Ui.IsType(e, "RadCheckBox") || Ui.IsType(e, "RadComboBox") || Ui.IsType(e, "RadAutoComplete") || Ui.IsType(e, "RadDateTimePicker")
        || Ui.IsType(e, "RadRichTextEditor");

    public static string Set(Target target, string text)
    {
        if (target.Dialog != null)
        {
            if (!target.Dialog.HasInput)
                return "the dialog has no input";
            target.Dialog.Input = text;
            return null;
        }
        var e = target.Element;
        if (e is VisualElement { IsEnabled: false })
            return $"{Name(target)} is disabled";
        switch (e)
        {
            case InputView input:
                if (input.IsReadOnly)
                    return $"{Name(target)} is read-only";
                // The new text replaces the old one in a single assignment, so TextChanged is
                // raised once. Typing on a device keyboard raises it for each key and adds to the
                // text already there.
                input.Text = text;
                return null;
            case CheckBox c:
                {
                    if (!TryBool(text, out var v))
                        return "a check box takes true or false";
                    c.IsChecked = v;
                    return null;
                }
            case Switch s:
                {
                    if (!TryBool(text, out var v))
                        return "a switch takes on or off";
                    s.IsToggled = v;
                    return null;
                }
            case Picker p:
                {
                    if (IsNone(text))
                    {
                        // With none or an empty text the choice is cleared. A platform picker
                        // offers a person only its items, so a person has no way back to no
                        // selection.
                        p.SelectedIndex = -1;
                        return null;
                    }
                    var index = Choose(Screen.ChoicesOf(p), text, out var problem);
                    if (index < 0)
                        return problem;
                    p.SelectedIndex = index;
                    return null;
                }
            case DatePicker dp:
                {
                    if (!TryDate(text, out var d))
                        return "a date is written yyyy-MM-dd (or none)";
                    dp.Date = d;
                    return null;
                }
            case TimePicker tp:
                {
                    if (!TryTime(text, out var t))
                        return "a time is written HH:mm (or none)";
                    tp.Time = t;
                    return null;
                }
            case Slider sl:
                sl.Value = double.Parse(text, CultureInfo.InvariantCulture);
                return null;
            // Any number is set directly, limited only by the control's own range. A person
            // reaches a stepper's values only by tapping it up or down one Increment at a time.
            case Stepper st:
                st.Value = double.Parse(text, CultureInfo.InvariantCulture);
                return null;
        }
        if (Ui.IsType(e, "RadCheckBox"))
        {
            if (!TryBool(text, out var v))
                return "a check box takes true or false";
            Ui.Set(e, "IsChecked", v);
            return null;
        }
        if (Ui.IsType(e, "RadComboBox") || Ui.IsType(e, "RadAutoComplete"))
        {
            if (IsNone(text))
            {
                Ui.Set(e, "SelectedItem", null);
                return null;
            }
            var items = Ui.Items(Ui.Get(e, "ItemsSource"));
            var index = Choose(Screen.ChoicesOf(e), text, out var problem);
            if (index < 0)
            {
                if (Ui.Get(e, "IsEditable") is true && Ui.Has(e, "Text"))
                {
                    Ui.Set(e, "Text", text);
                    return null;
                }
                return problem;
            }
            Ui.Set(e, "SelectedItem", items[index]);
            return null;
        }
        if (Ui.IsType(e, "RadDatePicker") || Ui.IsType(e, "RadDateTimePicker"))
        {
            if (!TryDate(text, out var d))
                return "a date is written yyyy-MM-dd (or yyyy-MM-dd HH:mm, or none)";
            Ui.Set(e, "Date", d);
            return null;
        }
        if (Ui.IsType(e, "RadTimePicker"))
        {
            if (!TryTime(text, out var t))
                return "a time is written HH:mm (or none)";
            Ui.Set(e, "Time", t);
            return null;
        }
        if (Ui.IsType(e, "RadRichTextEditor") && Ui.PropertyType(e, "Source") is Type sourceType
            && sourceType.GetMethod("FromString", BindingFlags.Public | BindingFlags.Static, new[] { typeof(string) }) is MethodInfo fromString)
        {
            if (Ui.Get(e, "IsReadOnly") is true)
                return $"{Name(target)} is read-only";
            Ui.Set(e, "Source", fromString.Invoke(null, new object[] { text }));
            return null;
        }
        if (Ui.IsType(e, "RadScheduler"))
        {
            // The scheduler's header: a view to show, or a date to go to.
            var views = Ui.Items(Ui.Get(e, "ViewDefinitions"));
            var view = views.FirstOrDefault(v => Same(Ui.Get(v, "Title") as string, text));
            if (view != null)
                Ui.Set(e, "ActiveViewDefinition", view);
            else if (TryDate(text, out var day) && day != null)
                Ui.Set(e, "SelectedDate", day.Value.Date);
            else
                return $"a scheduler takes a view ({string.Join(" | ", views.Select(v => Ui.Get(v, "Title")))}) or a date (yyyy-MM-dd)";
            return null;
        }
        if (Ui.Has(e, "Text") && Ui.PropertyType(e, "Text") == typeof(string) && e is not Label && e is not Button)
        {
            Ui.Set(e, "Text", text);
            return null;
        }
        return $"{Name(target)} can't be typed into or chosen in";
    }

    public static string Select(Target target, int row)
    {
        var e = target.Element;
        object source = e switch
        {
            ItemsView iv => iv.ItemsSource,
            _ => Ui.Get(e, "ItemsSource"),
        };
        if (source == null || !(Ui.IsType(e, "RadDataGrid") || e is SelectableItemsView || Ui.Has(e, "SelectedItem")))
            return $"{Name(target)} has no rows";
        var items = Ui.Items(source);
        if (row < 0 || row >= items.Count)
            return $"{Name(target)} has {items.Count} row{(items.Count == 1 ? "" : "s")} (0 to {items.Count - 1})";
        if (e is VisualElement { IsEnabled: false })
            return $"{Name(target)} is disabled";
        Ui.Set(e, "SelectedItem", items[row]);
        return null;
    }

    /// <summary>Writes a signature on a drawing pad (a GraphicsView such as Telerik's signature pad) with a finger: one stroke.</summary>
    public static string Sign(Target target)
    {
        if (target.Element is not IGraphicsView pad)
            return $"{Name(target)} is not a drawing pad";
        if (target.Element is VisualElement { IsEnabled: false })
            return $"{Name(target)} is disabled";
        // The stroke is always the same eight-point zigzag, within x 10 to 120 and y 10 to 40. A
        // finger on a device delivers as many points as the touch produces, at the places it
        // actually moves through.
        var stroke = new[] { (10f, 40f), (25f, 12f), (40f, 38f), (55f, 10f), (70f, 36f), (85f, 14f), (100f, 34f), (120f, 24f) }
            .Select(p => new PointF(p.Item1, p.Item2)).ToArray();
        pad.StartInteraction(new[] { stroke[0] });
        for (int i = 1; i < stroke.Length - 1; i++)
            pad.DragInteraction(new[] { stroke[i] });
        pad.EndInteraction(new[] { stroke[^1] }, true);
        return null;
    }

    /// <summary>How many strokes a signature pad holds, if it can be told.</summary>
    public static int? StrokeCount(object pad)
    {
        for (var t = pad?.GetType(); t != null; t = t.BaseType)
            if (t.GetField("_strokes", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(pad) is System.Collections.ICollection c)
                return c.Count;
        return null;
    }

    /// <summary>Taps a grid row's details toggle ("+" expands, "-" collapses).</summary>
    public static string Expand(Target target, int row, bool expand)
    {
        var rows = Screen.GridRows(target.Element);
        if (rows == null)
            return $"{Name(target)} has no rows";
        if (row < 0 || row >= rows.Count)
            return $"{Name(target)} has {rows.Count} row{(rows.Count == 1 ? "" : "s")} (0 to {rows.Count - 1})";
        var toggle = rows[row].Cells.SelectMany(Descendants).OfType<Button>().FirstOrDefault(b => b.Text is "+" or "-");
        if (toggle == null)
            return $"{Name(target)} has no row details to {(expand ? "expand" : "collapse")}";
        if ((toggle.Text == "+") != expand)
            return $"row {row} is already {(expand ? "expanded" : "collapsed")}";
        if (!toggle.IsEnabled)
            return "the toggle is disabled";
        toggle.SendClicked();
        return null;
    }

    static IEnumerable<object> Descendants(object e)
    {
        yield return e;
        foreach (var c in Ui.Children(e))
            foreach (var d in Descendants(c))
                yield return d;
    }

    static string Name(Target t) => t.Node?.Name ?? TextOf(t.Element) ?? t.Element?.GetType().Name;

    static int Choose(IList<string> choices, string text, out string problem)
    {
        problem = null;
        for (int i = 0; i < choices.Count; i++)
            if (string.Equals(choices[i]?.Trim(), text.Trim(), StringComparison.OrdinalIgnoreCase))
                return i;
        var partial = Enumerable.Range(0, choices.Count).Where(i => choices[i]?.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase) == true).ToList();
        if (partial.Count == 1)
            return partial[0];
        problem = choices.Count == 0 ? "there is nothing to choose" : $"no single choice \"{text}\" in {{{string.Join(" | ", choices)}}}";
        return -1;
    }

    static bool IsNone(string text) => text.Trim().Length == 0 || text.Trim().Equals("none", StringComparison.OrdinalIgnoreCase);

    static bool TryBool(string text, out bool value)
    {
        switch (text.Trim().ToLowerInvariant())
        {
            case "true" or "yes" or "on" or "1" or "x" or "checked" or "tick":
                value = true;
                return true;
            case "false" or "no" or "off" or "0" or "" or "unchecked" or "untick":
                value = false;
                return true;
        }
        value = false;
        return false;
    }

    static readonly string[] DateFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd H:mm", "yyyy-MM-ddTHH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" };

    static bool TryDate(string text, out DateTime? value)
    {
        value = null;
        if (IsNone(text))
            return true;
        if (DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
        {
            value = d;
            return true;
        }
        return false;
    }

    static bool TryTime(string text, out TimeSpan? value)
    {
        value = null;
        if (IsNone(text))
            return true;
        if (TimeSpan.TryParseExact(text.Trim(), new[] { @"h\:mm", @"hh\:mm", @"h\:mm\:ss", @"hh\:mm\:ss" }, CultureInfo.InvariantCulture, out var t))
        {
            value = t;
            return true;
        }
        return false;
    }
}
