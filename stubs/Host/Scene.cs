// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// what the platform's renderer puts on the screen. It walks the app's visual tree as it is now
// (visual children, contents, attached popups) and knows each element by the name the app gave it.
using System.Collections;
using System.Reflection;
using Microsoft.Maui.Controls.Internals;

namespace MiriVel.Host;

/// <summary>One element on the screen, as the walk found it.</summary>
public sealed class SceneNode
{
    public object Element { get; internal set; }

    /// <summary>The x:Name (or the code-behind field name) the app gave it, if any.</summary>
    public string Name { get; internal set; }

    /// <summary>The name with the names of the views it sits in, e.g. SharedPopup.CloseButton.</summary>
    public string QualifiedName { get; internal set; }

    /// <summary>The element and all its parents are visible.</summary>
    public bool Visible { get; internal set; }

    public SceneNode Parent { get; internal set; }

    /// <summary>The popup it sits in, or null when it is on the page.</summary>
    public object Popup { get; internal set; }

    /// <summary>The data grid it sits in (its rows, cells and row details), or null.</summary>
    public object Grid { get; internal set; }

    /// <summary>The view of a list item it sits in (a CollectionView's item), or null.</summary>
    public object ListItem { get; internal set; }
}

/// <summary>A popup attached to the page (Telerik RadPopup), with what is in it.</summary>
public sealed class ScenePopup
{
    public object Popup { get; internal set; }

    public SceneNode Node { get; internal set; }

    public bool IsOpen { get; internal set; }

    public bool IsModal { get; internal set; }

    public List<SceneNode> Nodes { get; } = new();
}

/// <summary>The screen now: the page's elements in order, its popups and the open dialogs. Built on the UI thread.</summary>
public sealed class Scene
{
    readonly Dictionary<object, (string Name, object Owner)> _names = new(ReferenceEqualityComparer.Instance);
    readonly HashSet<object> _seen = new(ReferenceEqualityComparer.Instance);
    readonly Dictionary<object, SceneNode> _nodes = new(ReferenceEqualityComparer.Instance);
    static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ItemsView, RealizedItems> Realized = new();

    sealed class RealizedItems
    {
        public object Source;
        public DataTemplate Template;
        public List<object> Items = new();
        public List<View> Views = new();
    }

    public Page Page { get; private set; }

    public List<SceneNode> Nodes { get; } = new();

    public List<ScenePopup> Popups { get; } = new();

    public List<HostDialog> Dialogs { get; } = new();

    public IEnumerable<ScenePopup> OpenPopups => Popups.Where(p => p.IsOpen);

    public static Scene Capture(Page page, IEnumerable<HostDialog> dialogs)
    {
        var scene = new Scene { Page = page };
        scene.Dialogs.AddRange(dialogs);
        if (page == null)
            return scene;
        scene.Walk(page, null, true, null);
        for (int i = 0; i < scene.Popups.Count; i++)
        {
            var p = scene.Popups[i];
            var content = Ui.Get(p.Popup, "Content");
            if (content != null)
                scene.Walk(content, p.Node, p.IsOpen, p);
        }
        scene.AssignNames();
        return scene;
    }

    public string NameOf(object element) => _names.TryGetValue(element, out var n) ? n.Name : null;

    /// <summary>The node of an element on the screen, or null.</summary>
    public SceneNode NodeOf(object element) => element != null && _nodes.TryGetValue(element, out var n) ? n : null;

    public IEnumerable<SceneNode> AllNodes => Nodes.Concat(Popups.SelectMany(p => p.Nodes));

    void Walk(object element, SceneNode parent, bool parentVisible, ScenePopup popup)
    {
        if (element == null || !_seen.Add(element))
            return;
        bool visible = parentVisible && (element is not VisualElement ve || ve.IsVisible);
        var node = new SceneNode { Element = element, Parent = parent, Visible = visible, Popup = popup?.Popup, Grid = parent?.Grid, ListItem = parent?.ListItem };
        if (node.ListItem == null && parent?.Element is ItemsView)
            node.ListItem = element;
        if (node.Grid == null && parent != null && Ui.IsType(parent.Element, "RadDataGrid"))
            node.Grid = parent.Element;
        _nodes[element] = node;
        if (Ui.IsType(element, "RadPopup"))
        {
            // A popup placed in the tree: shown apart, where it opens.
            AddPopup(element, node);
            return;
        }
        (popup?.Nodes ?? Nodes).Add(node);
        if (element is BindableObject bo)
        {
            foreach (var bp in Ui.AttachedPopupProperties)
                if (bo.GetValue(bp) is object attached && Ui.IsType(attached, "RadPopup"))
                    AddPopup(attached, node);
        }
        if (element is ItemsView items)
        {
            // The platform's list makes a view of its item template for each item.
            foreach (var view in Realize(items))
                Walk(view, node, visible, popup);
            return;
        }
        if (Ui.IsLeaf(element))
            return;
        foreach (var child in Ui.Children(element))
            Walk(child, node, visible, popup);
    }

    /// <summary>The views of a list's items, made as the platform's list does (kept while the items stay the same).</summary>
    static List<View> Realize(ItemsView list)
    {
        var items = Ui.Items(list.ItemsSource);
        var template = list.ItemTemplate;
        var r = Realized.GetOrCreateValue(list);
        if (ReferenceEquals(r.Source, list.ItemsSource) && r.Template == template && r.Items.Count == items.Count
            && r.Items.Zip(items).All(p => ReferenceEquals(p.First, p.Second)))
            return r.Views;
        foreach (var old in r.Views)
            list.RemoveLogicalChild(old);
        r.Views.Clear();
        r.Source = list.ItemsSource;
        r.Template = template;
        r.Items = items.ToList();
        foreach (var item in items)
        {
            View view;
            try
            {
                var t = template is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : template;
                view = t?.CreateContent() as View ?? new Label { Text = Screen.Fmt(item, null) };
            }
            catch (Exception e)
            {
                view = new Label { Text = $"(item error: {e.Message})" };
            }
            view.BindingContext = item;
            list.AddLogicalChild(view);
            r.Views.Add(view);
        }
        return r.Views;
    }

    void AddPopup(object popup, SceneNode owner)
    {
        if (Popups.Any(p => ReferenceEquals(p.Popup, popup)))
            return;
        _seen.Add(popup);
        var node = new SceneNode { Element = popup, Parent = owner, Visible = true, Popup = popup };
        Popups.Add(new ScenePopup
        {
            Popup = popup,
            Node = node,
            IsOpen = Ui.Get(popup, "IsOpen") is true,
            IsModal = Ui.Get(popup, "IsModal") is true,
        });
    }

    /// <summary>Names come from the app's own classes: the fields of a page or view (x:Name in XAML, or a field of a page built in code), then XAML name scopes.</summary>
    void AssignNames()
    {
        var all = new List<object> { Page };
        all.AddRange(Nodes.Select(n => n.Element));
        all.AddRange(Popups.Select(p => p.Popup));
        all.AddRange(Popups.SelectMany(p => p.Nodes).Select(n => n.Element));
        foreach (var owner in all)
        {
            if (owner == null || !Ui.IsAppType(owner.GetType()))
                continue;
            for (var t = owner.GetType(); t != null && Ui.IsAppType(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name.Contains('<') || !typeof(BindableObject).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(object))
                        continue;
                    object value;
                    try { value = f.GetValue(owner); } catch { continue; }
                    if (value is BindableObject && !ReferenceEquals(value, owner) && !_names.ContainsKey(value))
                        _names[value] = (f.Name, owner);
                }
        }
        foreach (var owner in all)
        {
            if (owner is not BindableObject bo || NameScope.GetNameScope(bo) is not NameScope scope)
                continue;
            if (typeof(NameScope).GetField("_values", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(scope) is IDictionary values)
                foreach (DictionaryEntry e in values)
                    if (e.Key != null && !_names.ContainsKey(e.Key))
                        _names[e.Key] = ((string)e.Value, ReferenceEquals(e.Key, owner) ? null : owner);
        }
        // Controls made in code without a field (the app's dynamic forms) are known by their AutomationId.
        foreach (var e in all)
            if (e is Element el && !string.IsNullOrEmpty(el.AutomationId) && !_names.ContainsKey(el))
                _names[el] = (el.AutomationId, null);
        foreach (var node in AllNodes.Concat(Popups.Select(p => p.Node)))
        {
            node.Name = NameOf(node.Element);
            node.QualifiedName = Qualified(node.Element, 0);
        }
    }

    string Qualified(object element, int depth)
    {
        if (depth > 10 || !_names.TryGetValue(element, out var n))
            return null;
        var outer = n.Owner == null ? null : Qualified(n.Owner, depth + 1);
        return outer == null ? n.Name : outer + "." + n.Name;
    }
}

/// <summary>Reading and setting the controls generically (MAUI types directly, Telerik types by reflection).</summary>
public static class Ui
{
    static List<BindableProperty> _attachedPopup;

    /// <summary>Telerik's attached RadPopup.Popup property (and any other attached property holding a RadPopup).</summary>
    public static IReadOnlyList<BindableProperty> AttachedPopupProperties
    {
        get
        {
            if (_attachedPopup != null)
                return _attachedPopup;
            var list = new List<BindableProperty>();
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!(asm.GetName().Name ?? "").StartsWith("Telerik", StringComparison.Ordinal))
                    continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types.Where(t => t.Name == "RadPopup"))
                    foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (f.GetValue(null) is BindableProperty bp && bp.ReturnType.IsAssignableFrom(t) && bp.ReturnType != typeof(object))
                            list.Add(bp);
            }
            if (list.Count > 0 || AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "Telerik.Maui.Controls"))
                _attachedPopup = list;
            return list;
        }
    }

    public static bool IsType(object o, string name)
    {
        for (var t = o?.GetType(); t != null; t = t.BaseType)
            if (t.Name == name)
                return true;
        return false;
    }

    public static bool IsTelerik(object o) => o != null && (o.GetType().Namespace ?? "").StartsWith("Telerik", StringComparison.Ordinal);

    /// <summary>A class of the app itself (not MAUI, Telerik, the host or .NET).</summary>
    public static bool IsAppType(Type t)
    {
        var asm = t.Assembly.GetName().Name ?? "";
        return !(asm.StartsWith("Microsoft.", StringComparison.Ordinal) || asm.StartsWith("System", StringComparison.Ordinal)
            || asm.StartsWith("Telerik", StringComparison.Ordinal) || asm == "Host" || asm == "netstandard" || asm == "mscorlib"
            || asm.StartsWith("Plugin.", StringComparison.Ordinal));
    }

    public static object Get(object o, string property)
    {
        if (o == null)
            return null;
        var p = o.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
        if (p == null || p.GetIndexParameters().Length > 0)
        {
            p = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == property && x.GetIndexParameters().Length == 0);
            if (p == null)
                return null;
        }
        try { return p.GetValue(o); } catch { return null; }
    }

    public static bool Has(object o, string property) => o?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Any(p => p.Name == property) == true;

    public static void Set(object o, string property, object value)
    {
        var p = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == property && x.CanWrite)
            ?? throw new InvalidOperationException($"{o.GetType().Name} has no settable {property}.");
        p.SetValue(o, value);
    }

    public static Type PropertyType(object o, string property)
        => o?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == property)?.PropertyType;

    /// <summary>Controls whose insides the host reads itself (grids, pickers ...) rather than walking them.</summary>
    public static bool IsLeaf(object e)
        => e is Entry or Editor or SearchBar or Picker or DatePicker or TimePicker or Label or Button or ImageButton or Image or CheckBox or Switch or Slider or Stepper or WebView
        || IsType(e, "RadComboBox") || IsType(e, "RadAutoComplete") || IsType(e, "RadDatePicker") || IsType(e, "RadDateTimePicker")
        || IsType(e, "RadTimePicker") || IsType(e, "RadCheckBox") || IsType(e, "RadBusyIndicator") || IsType(e, "RadScheduler") || IsType(e, "RadPdfViewer")
        || IsType(e, "RadSignaturePad") || IsType(e, "RadRichTextEditor") || IsType(e, "RadButton") || IsType(e, "MTAdView");

    public static IEnumerable<object> Children(object e)
    {
        var result = new List<object>();
        if (e is IVisualTreeElement v)
        {
            IReadOnlyList<IVisualTreeElement> kids = null;
            try { kids = v.GetVisualChildren(); } catch { }
            if (kids != null)
                result.AddRange(kids);
        }
        // Controls that hold their content in a property without listing it as a child.
        foreach (var prop in new[] { "Content", "PresentedContent" })
            if (Get(e, prop) is Element c && !result.Contains(c))
                result.Add(c);
        return result;
    }

    public static IList<object> Items(object itemsSource)
    {
        var list = new List<object>();
        if (itemsSource is IEnumerable en and not string)
            foreach (var i in en)
                list.Add(i);
        return list;
    }

    /// <summary>Reads a property path of a row item (a class, a dictionary, a JSON object).</summary>
    public static object ReadPath(object item, string path)
    {
        if (string.IsNullOrEmpty(path))
            return item;
        foreach (var part in path.Split('.'))
        {
            item = ReadMember(item, part);
            if (item == null)
                return null;
        }
        return item;
    }

    static object ReadMember(object item, string name)
    {
        switch (item)
        {
            case null:
                return null;
            case IDictionary<string, object> d:
                if (d.TryGetValue(name, out var v))
                    return v;
                var k = d.Keys.FirstOrDefault(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
                return k == null ? null : d[k];
            case IDictionary dict:
                if (dict.Contains(name))
                    return dict[name];
                foreach (DictionaryEntry e in dict)
                    if (string.Equals(e.Key?.ToString(), name, StringComparison.OrdinalIgnoreCase))
                        return e.Value;
                return null;
            case System.Text.Json.JsonElement je:
                if (je.ValueKind == System.Text.Json.JsonValueKind.Object)
                    foreach (var p in je.EnumerateObject())
                        if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                            return p.Value;
                return null;
        }
        var type = item.GetType();
        var prop = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
            ?? type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0);
        if (prop != null && prop.GetIndexParameters().Length == 0)
            try { return prop.GetValue(item); } catch { return null; }
        var field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (field != null)
            return field.GetValue(item);
        // JSON objects (Newtonsoft JObject and the like): a string indexer.
        var indexer = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(p => p.GetIndexParameters() is { Length: 1 } ps && ps[0].ParameterType == typeof(string));
        if (indexer != null)
            try { return indexer.GetValue(item, new object[] { name }); } catch { return null; }
        return null;
    }
}
