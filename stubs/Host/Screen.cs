// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the screen. It prints the current page as a person would see it: visible labels, entries,
// buttons, check boxes, pickers, dates, tappable images, grid rows, open popups and dialogs.
using System.Collections;
using System.Globalization;
using System.Text;

namespace MiriVel.Host;

public static class Screen
{
    /// <summary>
    /// MaxRows caps the rows printed for a grid or scheduler, and MaxChoices caps the choices
    /// printed for a picker or combo box. Anything past a cap is summed up as "... N more" rather
    /// than reached by scrolling as on a real screen.
    /// </summary>
    const int MaxRows = 200;
    const int MaxChoices = 12;

    public static string Render(Scene scene)
    {
        var sb = new StringBuilder();
        var page = scene.Page;
        if (page == null)
        {
            sb.AppendLine("== (no page) ==");
            return sb.ToString();
        }
        sb.AppendLine($"== {Renderer.Describe(page)} ==");
        var toolbar = page.ToolbarItems?.Select(t => $"[{t.Text}]").ToList();
        if (toolbar is { Count: > 0 })
            sb.AppendLine("Toolbar: " + string.Join(" ", toolbar));
        foreach (var node in scene.Nodes.Where(n => n.Visible && n.Grid == null && n.ListItem == null))
            Line(sb, scene, node, "");
        foreach (var popup in scene.OpenPopups)
        {
            var name = popup.Node.QualifiedName ?? scene.NameOf(popup.Node.Parent?.Element ?? new object());
            sb.AppendLine($"-- popup{(name == null ? "" : " " + name)} (open) --");
            foreach (var node in popup.Nodes.Where(n => n.Visible && n.Grid == null && n.ListItem == null))
                Line(sb, scene, node, "  ");
        }
        foreach (var d in scene.Dialogs)
        {
            sb.AppendLine($"-- {d.Kind.ToLowerInvariant()}{(string.IsNullOrEmpty(d.Title) ? "" : " \"" + d.Title + "\"")} --");
            if (!string.IsNullOrEmpty(d.Message))
                sb.AppendLine("  " + OneLine(d.Message));
            if (d.HasInput)
                sb.AppendLine($"  Input: \"{d.Input}\"");
            sb.AppendLine("  " + string.Join(" ", d.Buttons.Select(b => $"[{b}]")));
        }
        return sb.ToString();
    }

    static void Line(StringBuilder sb, Scene scene, SceneNode node, string indent)
    {
        var text = Describe(scene, node, indent);
        if (text != null)
            sb.Append(indent).AppendLine(text);
    }

    static string Label(string kind, SceneNode node) => node.Name == null ? kind : $"{kind} {node.Name}";

    static string Describe(Scene scene, SceneNode node, string indent)
    {
        var e = node.Element;
        string tap = Hands.TapTarget(node) != null && e is not Button && e is not ImageButton ? " (tap)" : "";
        string off = e is VisualElement { IsEnabled: false } ? " (disabled)" : "";
        switch (e)
        {
            case Label l:
                {
                    var t = LabelText(l);
                    return string.IsNullOrWhiteSpace(t) ? null : $"{Label("Label", node)}: {OneLine(t)}{tap}";
                }
            case Button b:
                return $"{Label("Button", node)}: {Transform(b.Text, b.TextTransform)}{off}";
            case ImageButton ib:
                return $"{Label("ImageButton", node)}: {Source(ib.Source)}{off}";
            case Entry en:
                return $"{Label("Entry", node)}: {InputText(en.Text, en.IsPassword)}{Placeholder(en.Text, en.Placeholder)}{(en.IsReadOnly ? " (read-only)" : "")}{Invalid(en)}{off}";
            case Editor ed:
                return $"{Label("Editor", node)}: {InputText(ed.Text, false)}{Placeholder(ed.Text, ed.Placeholder)}{(ed.IsReadOnly ? " (read-only)" : "")}{off}";
            case SearchBar s:
                return $"{Label("SearchBar", node)}: {InputText(s.Text, false)}{Placeholder(s.Text, s.Placeholder)}{off}";
            case CheckBox c:
                return $"{Label("CheckBox", node)}: {(c.IsChecked ? "[x]" : "[ ]")}{off}";
            case Switch sw:
                return $"{Label("Switch", node)}: {(sw.IsToggled ? "on" : "off")}{off}";
            case Picker p:
                {
                    var items = PickerItems(p);
                    var sel = p.SelectedIndex >= 0 && p.SelectedIndex < items.Count ? items[p.SelectedIndex] : $"(none{(string.IsNullOrEmpty(p.Title) ? "" : ": " + p.Title)})";
                    // A platform Picker shows only its selected item until it is opened. Here up
                    // to MaxChoices of its items are printed beside the selection at all times, so
                    // a picker with 15 items shows 12 and "... 3 more".
                    return $"{Label("Picker", node)}: {sel}  {Choices(items)}{off}";
                }
            case DatePicker dp:
                // The date is always written as yyyy-MM-dd in the invariant culture. The
                // DatePicker's Format property, which decides what the platform control displays,
                // is not read.
                return $"{Label("DatePicker", node)}: {Fmt(Ui.Get(dp, "Date"), "yyyy-MM-dd", "(none)")}{off}";
            case TimePicker tp:
                // The TimePicker's Format property is likewise not read. Fmt writes the TimeSpan
                // as hh:mm, so 9:05 in the morning prints as 09:05 whatever the culture.
                return $"{Label("TimePicker", node)}: {Fmt(Ui.Get(tp, "Time"), null, "(none)")}{off}";
            case Slider sl:
                return $"{Label("Slider", node)}: {sl.Value.ToString(CultureInfo.InvariantCulture)}{off}";
            case Stepper st:
                return $"{Label("Stepper", node)}: {st.Value.ToString(CultureInfo.InvariantCulture)}{off}";
            case ActivityIndicator ai:
                return ai.IsRunning ? $"{Label("Busy", node)}" : null;
            case ProgressBar pb:
                return $"{Label("Progress", node)}: {pb.Progress * 100:0}%";
            case Image img:
                // Unnamed images show only when tappable or loaded from an address (content, not an icon).
                return tap != "" || node.Name != null || img.Source is UriImageSource ? $"{Label("Image", node)}: {Source(img.Source)}{tap}" : null;
            case WebView wv:
                // Only a URL source is shown, as its address, and no page is fetched or displayed,
                // unlike a platform WebView, which loads it. An HTML source is reduced to its text
                // by PageText.
                return $"{Label("WebView", node)}: {(wv.Source as UrlWebViewSource)?.Url ?? (wv.Source is HtmlWebViewSource h ? PageText(h.Html) : "(page)")}";
            case ItemsView iv:
                {
                    // One line per item, from the view the list made of it.
                    var all = scene.Nodes.Concat(scene.Popups.SelectMany(p => p.Nodes)).ToList();
                    var itemViews = all.Where(n => n.Parent == node && n.Visible).ToList();
                    var selected = Ui.Get(iv, "SelectedItem");
                    var sb = new StringBuilder($"{Label("List", node)}: {itemViews.Count} item{(itemViews.Count == 1 ? "" : "s")}");
                    int i = 0;
                    foreach (var itemView in itemViews)
                    {
                        var parts = all.Where(n => n.Visible && ReferenceEquals(n.ListItem, itemView.Element) && n.Grid == node.Grid)
                            .Select(n => Compact(n)).Where(t => !string.IsNullOrWhiteSpace(t));
                        var mark = selected != null && Equals((itemView.Element as BindableObject)?.BindingContext, selected) ? ">" : " ";
                        sb.Append('\n').Append(indent).Append("  ").Append($"{i}{mark}".PadRight(3)).Append(string.Join(" | ", parts));
                        i++;
                    }
                    return sb.ToString();
                }
        }
        if (Ui.IsType(e, "RadDataGrid"))
            return GridBlock(scene, node, indent);
        if (Ui.IsType(e, "RadComboBox") || Ui.IsType(e, "RadAutoComplete"))
        {
            var items = Ui.Items(Ui.Get(e, "ItemsSource"));
            var path = Ui.Get(e, "DisplayMemberPath") as string;
            var sel = Ui.Get(e, "SelectedItem");
            string shown = sel != null ? Fmt(Ui.ReadPath(sel, path), null)
                : Ui.Get(e, "Text") is string t && t != "" ? t
                : $"(none{(Ui.Get(e, "Placeholder") is string ph && ph != "" ? ": " + ph : "")})";
            return $"{Label("ComboBox", node)}: {shown}  {Choices(items.Select(i => Fmt(Ui.ReadPath(i, path), null)).ToList())}{off}";
        }
        if (Ui.IsType(e, "RadDateTimePicker"))
            return $"{Label("DateTimePicker", node)}: {Fmt(Ui.Get(e, "Date"), "yyyy-MM-dd HH:mm", "(none)")}{off}";
        if (Ui.IsType(e, "RadDatePicker"))
            return $"{Label("DatePicker", node)}: {Fmt(Ui.Get(e, "Date"), "yyyy-MM-dd", "(none)")}{off}";
        if (Ui.IsType(e, "RadTimePicker"))
            return $"{Label("TimePicker", node)}: {Fmt(Ui.Get(e, "Time"), null, "(none)")}{off}";
        if (Ui.IsType(e, "RadCheckBox"))
            return $"{Label("CheckBox", node)}: {(Ui.Get(e, "IsChecked") switch { true => "[x]", false => "[ ]", _ => "[-]" })}{off}";
        if (Ui.IsType(e, "RadBusyIndicator"))
            return Ui.Get(e, "IsBusy") is true ? Label("Busy", node) : null;
        if (Ui.IsType(e, "RadButton"))
            return $"{Label("Button", node)}: {Ui.Get(e, "Text")}{off}";
        if (Ui.IsType(e, "RadPdfViewer"))
            return $"{Label("PdfViewer", node)}: {Ui.Get(e, "Source")?.ToString() ?? "(no document)"}";
        if (Ui.IsType(e, "RadSignaturePad"))
            return $"{Label("SignaturePad", node)}{(Hands.StrokeCount(e) is int n ? (n == 0 ? ": (empty)" : $": signed ({n} stroke{(n == 1 ? "" : "s")})") : "")}";
        if (Ui.IsType(e, "RadRichTextEditor"))
            return $"{Label("RichTextEditor", node)}: {OneLine(StripTags(Ui.Get(e, "Source")?.ToString() ?? Ui.Get(e, "Html")?.ToString() ?? ""))}";
        if (Ui.IsType(e, "RadScheduler"))
        {
            // What the active view shows: its days around the selected date and their appointments.
            var apps = Ui.Items(Ui.Get(e, "VisibleAppointments") ?? Ui.Get(e, "AppointmentsSource"));
            var views = Ui.Items(Ui.Get(e, "ViewDefinitions")).Select(v => Ui.Get(v, "Title") as string);
            var range = Ui.Get(e, "VisibleStart") is DateTime from && Ui.Get(e, "VisibleEnd") is DateTime to
                ? $"{Ui.Get(Ui.Get(e, "ActiveViewDefinition"), "Title")} view, {Fmt(from, "yyyy-MM-dd")} to {Fmt(to.AddDays(-1), "yyyy-MM-dd")} (views: {string.Join(" | ", views)}), " : "";
            var sb = new StringBuilder($"{Label("Scheduler", node)}: {range}{apps.Count} appointment{(apps.Count == 1 ? "" : "s")}");
            foreach (var a in apps.Take(MaxRows))
                sb.Append('\n').Append(indent).Append("  ").Append(OneLine(Ui.ReadPath(a, "IsAllDay") is true
                    ? $"{Fmt(Ui.ReadPath(a, "Start"), "yyyy-MM-dd")} - {Fmt(Ui.ReadPath(a, "End"), "yyyy-MM-dd")} (all day) {Fmt(Ui.ReadPath(a, "Subject"), null)}"
                    : $"{Fmt(Ui.ReadPath(a, "Start"), "yyyy-MM-dd HH:mm")} - {Fmt(Ui.ReadPath(a, "End"), "yyyy-MM-dd HH:mm")} {Fmt(Ui.ReadPath(a, "Subject"), null)}"));
            return sb.ToString();
        }
        // Other views with a tap gesture and no text of their own are shown by what is in them.
        return null;
    }

    /// <summary>One row of a data grid as the grid shows it: its item, its cells and its expanded details.</summary>
    public sealed class GridRow
    {
        public object Item;
        public Element View;
        public List<Element> Cells = new();
        public List<Element> Details = new();
    }

    /// <summary>The rows a data grid has made as views (its Content), or null if it shows none that way.</summary>
    public static List<GridRow> GridRows(object grid)
    {
        if (Ui.Get(grid, "Content") is not Layout panel)
            return null;
        var rows = new List<GridRow>();
        foreach (var child in panel.Children.OfType<Element>())
        {
            if (child is VisualElement { IsVisible: false } || !Cells(child).Any())
                continue;
            var row = new GridRow { Item = child.BindingContext, View = child };
            var parts = child is Layout l && !Ui.IsType(child, "DataGridCell") ? l.Children.OfType<Element>().ToList() : new List<Element> { child };
            var cellPart = parts.FirstOrDefault(p => Cells(p).Any());
            row.Cells.AddRange(Cells(cellPart));
            row.Details.AddRange(parts.Where(p => p != cellPart && !Cells(p).Any()));
            rows.Add(row);
        }
        return rows;
    }

    static IEnumerable<Element> Cells(object e)
    {
        if (e == null)
            yield break;
        if (Ui.IsType(e, "DataGridCell"))
        {
            yield return (Element)e;
            yield break;
        }
        foreach (var c in Ui.Children(e))
            foreach (var cell in Cells(c))
                yield return cell;
    }

    static string GridBlock(Scene scene, SceneNode node, string indent)
    {
        var grid = node.Element;
        var rows = GridRows(grid);
        if (rows == null)
            return Rows(scene, node, Label("Grid", node), Ui.Get(grid, "ItemsSource"), Ui.Get(grid, "Columns") as IEnumerable, null, Ui.Get(grid, "SelectedItem"), indent);
        var selected = Ui.Get(grid, "SelectedItem");
        var sb = new StringBuilder($"{Label("Grid", node)}: {rows.Count} row{(rows.Count == 1 ? "" : "s")}");
        var headers = ((Ui.Get(grid, "Columns") as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
            .Select(c => Ui.Get(c, "HeaderText") as string ?? "").ToList();
        if (rows.Count > 0 && headers.Any(h => h != ""))
            sb.Append('\n').Append(indent).Append("  #  ").Append(string.Join(" | ", headers));
        int i = 0;
        foreach (var row in rows.Take(MaxRows))
        {
            var mark = selected != null && (ReferenceEquals(row.Item, selected) || Equals(row.Item, selected)) ? ">" : " ";
            var cells = row.Cells.Select(c =>
            {
                var parts = new List<string>();
                Collect(c, parts, true);
                return OneLine(string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p))));
            });
            sb.Append('\n').Append(indent).Append("  ").Append($"{i}{mark}".PadRight(3)).Append(string.Join(" | ", cells));
            foreach (var details in row.Details)
                foreach (var n in scene.Nodes.Concat(scene.Popups.SelectMany(p => p.Nodes)))
                    if (n.Visible && (n.ListItem == null || !Under(scene.NodeOf(n.ListItem), details)) && Under(n, details)
                        && Describe(scene, n, indent + "     ") is string line)
                        sb.Append('\n').Append(indent).Append("     ").Append(line);
            i++;
        }
        if (rows.Count > MaxRows)
            sb.Append('\n').Append(indent).Append($"  ... {rows.Count - MaxRows} more rows");
        return sb.ToString();
    }

    /// <summary>An element of a list item, in a few words.</summary>
    static string Compact(SceneNode n)
    {
        var e = n.Element;
        var tap = Hands.TapTarget(n) != null && e is not Button ? " (tap)" : "";
        return e switch
        {
            Label l => OneLine(LabelText(l)) + (tap != "" && n.Name != null ? $" [{n.Name}]" : "") + tap,
            Button b => $"[{b.Text}]",
            Entry en => (n.Name == null ? "" : n.Name + " ") + InputText(en.Text, en.IsPassword),
            Editor ed => (n.Name == null ? "" : n.Name + " ") + InputText(ed.Text, false),
            CheckBox c => (n.Name == null ? "" : n.Name + " ") + (c.IsChecked ? "[x]" : "[ ]"),
            Image img when tap != "" || n.Name != null => $"{(n.Name == null ? "Image" : "Image " + n.Name)}: {Source(img.Source)}{tap}",
            _ => null,
        };
    }

    static bool Under(SceneNode node, object ancestor)
    {
        for (var n = node; n != null; n = n.Parent)
            if (ReferenceEquals(n.Element, ancestor))
                return true;
        return false;
    }

    static string Rows(Scene scene, SceneNode node, string title, object itemsSource, IEnumerable columns, DataTemplate itemTemplate, object selected, string indent)
    {
        var items = Ui.Items(itemsSource);
        var sb = new StringBuilder($"{title}: {items.Count} row{(items.Count == 1 ? "" : "s")}");
        var cols = new List<(string Header, Func<object, string> Cell)>();
        if (columns != null)
        {
            foreach (var col in columns)
            {
                var prop = Ui.Get(col, "PropertyName") as string;
                var template = Ui.Get(col, "CellContentTemplate") as DataTemplate;
                var header = Ui.Get(col, "HeaderText") as string;
                if (string.IsNullOrEmpty(prop) && template == null)
                    continue;
                if (Ui.Get(col, "IsVisible") is false)
                    continue;
                var format = Ui.Get(col, "CellContentFormat") as string;
                cols.Add((string.IsNullOrEmpty(header) ? prop : header,
                    item => template != null ? TemplateText(template, item, node.Element)
                        : format != null ? SafeFormat(format, Ui.ReadPath(item, prop))
                        : Fmt(Ui.ReadPath(item, prop), null)));
            }
        }
        else
        {
            cols.Add(("", item => itemTemplate != null ? TemplateText(itemTemplate, item, node.Element) : Fmt(item, null)));
        }
        if (items.Count > 0 && cols.Any(c => c.Header != ""))
            sb.Append('\n').Append(indent).Append("  #  ").Append(string.Join(" | ", cols.Select(c => c.Header)));
        int i = 0;
        foreach (var item in items.Take(MaxRows))
        {
            var mark = ReferenceEquals(item, selected) || (selected != null && Equals(item, selected)) ? ">" : " ";
            sb.Append('\n').Append(indent).Append("  ").Append($"{i}{mark}".PadRight(3)).Append(string.Join(" | ", cols.Select(c => OneLine(c.Cell(item)))));
            i++;
        }
        if (items.Count > MaxRows)
            sb.Append('\n').Append(indent).Append($"  ... {items.Count - MaxRows} more rows");
        return sb.ToString();
    }

    /// <summary>What a cell or list item shows: its template made for the item, read as text.</summary>
    static string TemplateText(DataTemplate template, object item, object owner)
    {
        try
        {
            var t = template is DataTemplateSelector sel ? sel.SelectTemplate(item, owner as BindableObject) : template;
            var content = t?.CreateContent();
            if (content is not View view)
                return Fmt(item, null);
            if (owner is Element parent)
                view.Parent = parent;
            view.BindingContext = item;
            var parts = new List<string>();
            Collect(view, parts, true);
            view.Parent = null;
            return string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
        }
        catch (Exception ex)
        {
            return $"(cell error: {ex.Message})";
        }
    }

    static void Collect(object e, List<string> parts, bool visible)
    {
        if (e is VisualElement ve && !ve.IsVisible)
            return;
        switch (e)
        {
            case Label l:
                parts.Add(LabelText(l));
                return;
            case Button b:
                parts.Add($"[{b.Text}]");
                return;
            case Entry en:
                parts.Add(InputText(en.Text, en.IsPassword));
                return;
            case CheckBox c:
                parts.Add(c.IsChecked ? "[x]" : "[ ]");
                return;
            case Switch sw:
                parts.Add(sw.IsToggled ? "on" : "off");
                return;
        }
        if (Ui.IsType(e, "RadCheckBox"))
        {
            parts.Add(Ui.Get(e, "IsChecked") is true ? "[x]" : "[ ]");
            return;
        }
        if (Ui.IsLeaf(e))
            return;
        foreach (var c in Ui.Children(e))
            Collect(c, parts, visible);
    }

    public static string LabelText(Label l)
    {
        string t = l.FormattedText?.Spans is { Count: > 0 } spans ? string.Concat(spans.Select(s => s.Text)) : l.Text;
        return Transform(t, l.TextTransform);
    }

    static string Transform(string t, TextTransform tt) => t == null ? "" : tt switch
    {
        TextTransform.Uppercase => t.ToUpperInvariant(),
        TextTransform.Lowercase => t.ToLowerInvariant(),
        _ => t,
    };

    static string InputText(string text, bool password) => "\"" + (password ? new string('*', text?.Length ?? 0) : OneLine(text ?? "")) + "\"";

    static string Placeholder(string text, string placeholder) => string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(placeholder) ? $" ({placeholder})" : "";

    static string Invalid(object entry) => Ui.Get(entry, "IsValueValid") is false ? " (marked invalid)" : "";

    static List<string> PickerItems(Picker p)
    {
        if (p.ItemsSource != null)
            return Ui.Items(p.ItemsSource).Select(i => p.ItemDisplayBinding is Binding b ? Fmt(Ui.ReadPath(i, b.Path), null) : Fmt(i, null)).ToList();
        return p.Items.ToList();
    }

    public static List<string> ChoicesOf(object control)
    {
        // A platform Picker reads ItemDisplayBinding as a whole binding, converter included. Here
        // only the binding's Path is read from each item, and a binding of any other kind falls
        // back to Fmt of the item itself.
        if (control is Picker p)
            return PickerItems(p);
        var path = Ui.Get(control, "DisplayMemberPath") as string;
        return Ui.Items(Ui.Get(control, "ItemsSource")).Select(i => Fmt(Ui.ReadPath(i, path), null)).ToList();
    }

    static string Choices(IList<string> items)
    {
        if (items.Count == 0)
            return "{}";
        var shown = items.Take(MaxChoices).Select(OneLine);
        return "{" + string.Join(" | ", shown) + (items.Count > MaxChoices ? $" | ... {items.Count - MaxChoices} more" : "") + "}";
    }

    static string Source(ImageSource source) => source switch
    {
        null => "(no image)",
        FileImageSource f => f.File,
        UriImageSource u => u.Uri?.ToString(),
        FontImageSource g => $"glyph {g.Glyph}",
        StreamImageSource => "(image data)",
        _ => source.ToString(),
    };

    static string SafeFormat(string format, object value)
    {
        try { return string.Format(CultureInfo.CurrentCulture, format.Contains('{') ? format : "{0:" + format + "}", value); }
        catch (FormatException) { return Fmt(value, null); }
    }

    public static string Fmt(object v, string dateFormat, string nullText = "")
    {
        switch (v)
        {
            case null:
                return nullText;
            case string s:
                return s;
            case DateTime d:
                return d.ToString(dateFormat ?? (d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm"), CultureInfo.InvariantCulture);
            case DateTimeOffset o:
                return o.ToString(dateFormat ?? "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            case DateOnly d1:
                return d1.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            case TimeSpan ts:
                return ts.ToString(@"hh\:mm", CultureInfo.InvariantCulture);
            case TimeOnly t1:
                return t1.ToString("HH:mm", CultureInfo.InvariantCulture);
            case bool b:
                return b ? "true" : "false";
            case System.Text.Json.JsonElement je:
                return je.ValueKind == System.Text.Json.JsonValueKind.String ? je.GetString() : je.ValueKind is System.Text.Json.JsonValueKind.Null ? "" : je.ToString();
            case IFormattable f:
                return f.ToString(null, CultureInfo.CurrentCulture);
            default:
                return v.ToString();
        }
    }

    public static string OneLine(string s) => (s ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Trim().Replace("\n", " / ");

    /// <summary>No browser engine runs here: an HTML page is shown as its text, without its head, scripts and styles.</summary>
    static string PageText(string html) => OneLine(System.Net.WebUtility.HtmlDecode(StripTags(System.Text.RegularExpressions.Regex.Replace(html ?? "",
        "<(head|script|style)[^>]*>.*?</\\1>", " ", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))));

    static string StripTags(string html) => System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(html ?? "", "<[^>]+>", " "), @"\s+", " ").Trim();
}
