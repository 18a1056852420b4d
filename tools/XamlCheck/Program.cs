// The packed-XAML check (kept out of the tests): what a real host reads at run time.
//  1. For every page/control whose *.g.i.cs loads a .xaml, the packed copy in the build output carries
//     x:ConnectionId 1..n in document order on exactly the elements that had event attributes in the
//     source .xaml, those attributes are gone, and each Connect case N hooks exactly the events and handlers
//     that element N carried, cast to a type the element is. x:Class names the g.i.cs's class, and each
//     field InitializeComponent finds by name is an element of that name and of a type the field takes.
//  2. Every element type (and property element / attached property owner) in every .xaml resolves:
//     the default namespace to Windows.UI.Xaml.*, "using:NS" to a type NS.Name of 002, 003, stubs or the SDK;
//     the root element is the x:Class's base type.
//  3. Every install-folder path that the code opens exists in the build output (list in InstallPaths.cs).
//  4. AppxManifest.xml ships, its EntryPoint is the Application, it declares ProtocolManager's schemes, its pictures ship.
//  5. Every {StaticResource K}/{ThemeResource K} in a .xaml is a key of an enclosing dictionary of that file, of App.xaml's
//     or Generic.xaml's, or one the host holds (HostKeys); so is every Current.Resources["K"] of the code; each
//     BitmapImage's ms-appx UriSource ships.
//  6. Each name a templated control of 002/003 looks up with GetTemplateChild (a literal or a const string of its file) is an
//     x:Name in the ControlTemplate it gets: the key-less Style of its type (DefaultStyleKey) in Generic.xaml or App.xaml, or
//     the Style it takes by key (this.Style = Application.Current.Resources["K"]).
// Usage (repo root): dotnet run --project tools/XamlCheck [-- <app output folder>]
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

static class Program
{
    /// <summary>
    /// XML namespaces of the XAML presentation and language vocabularies. Elements in the first are
    /// matched to types by simple name. Names in the second carry x:ConnectionId, x:Key, x:Name and
    /// x:Class.
    /// </summary>
    const string PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
    const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
    /// <summary>
    /// Markup-compatibility and designer namespaces: Resolve marks their names ignored, so they are
    /// never reported.
    /// </summary>
    static readonly HashSet<string> IgnoredNs = new HashSet<string> {
        "http://schemas.openxmlformats.org/markup-compatibility/2006", "http://schemas.microsoft.com/expression/blend/2008" };
    /// <summary>
    /// Local names accepted as x: elements; any other element in the x: namespace is reported by
    /// CheckTypes.
    /// </summary>
    static readonly HashSet<string> XamlIntrinsics = new HashSet<string> {
        "String", "Boolean", "Double", "Int32", "Object", "Null", "Array", "Static", "Type", "Char", "Single", "Int64", "Uri", "TimeSpan", "Decimal" };

    // the CLR namespaces that the default XAML namespace stands for
    static readonly HashSet<string> PresentationNamespaces = new HashSet<string> {
        "Windows.UI.Xaml", "Windows.UI.Xaml.Automation", "Windows.UI.Xaml.Controls", "Windows.UI.Xaml.Controls.Primitives",
        "Windows.UI.Xaml.Data", "Windows.UI.Xaml.Documents", "Windows.UI.Xaml.Input", "Windows.UI.Xaml.Media",
        "Windows.UI.Xaml.Media.Animation", "Windows.UI.Xaml.Media.Imaging", "Windows.UI.Xaml.Media.Media3D",
        "Windows.UI.Xaml.Navigation", "Windows.UI.Xaml.Shapes" };
    /// <summary>
    /// Every non-nested type loaded from the tool's folder, keyed by full name with any generic
    /// arity suffix cut off. For example, List`1 is stored as System.Collections.Generic.List. The
    /// first type added under a name is kept.
    /// </summary>
    static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
    /// <summary>
    /// Public types of the presentation namespaces, grouped by simple name; one name can map to
    /// several types.
    /// </summary>
    static readonly Dictionary<string, List<Type>> xamlTypesByName = new Dictionary<string, List<Type>>();
    /// <summary>
    /// Count of problems reported across all six checks; Main turns it into the exit code.
    /// </summary>
    static int problems;

    /// <summary>
    /// Every check reports through here, so the printed list and the count always agree.
    /// </summary>
    static void Problem(string file, string text) { problems++; Console.WriteLine($"  {file}: {text}"); }

    static int Main(string[] args)
    {
        string root = FindRoot();
        // The output folder defaults to the app's Debug build under the repository root; a first
        // argument replaces it.
        string output = args.Length > 0 ? Path.GetFullPath(args[0])
            : Path.Combine(root, "003_prilalix", "bin", "Debug", "net10.0-windows10.0.19041.0");
        // Must run before any check, since Resolve, CheckManifest and CheckPage all look types up
        // in the tables it fills.
        LoadTypes();
        Console.WriteLine($"app output: {output}");

        // Each source .xaml is paired with its install-folder path. 003_prilalix's files sit at
        // the root and 002_prilalix's sit under prilalix.Core/, both with forward slashes to match
        // ms-appx URIs.
        var sources = new List<(string path, string rel)>();   // source .xaml, path relative to the install folder
        foreach (var f in Directory.GetFiles(Path.Combine(root, "003_prilalix", "src"), "*.xaml", SearchOption.AllDirectories))
            sources.Add((f, Path.GetRelativePath(Path.Combine(root, "003_prilalix", "src"), f).Replace('\\', '/')));
        foreach (var f in Directory.GetFiles(Path.Combine(root, "002_prilalix", "src"), "*.xaml", SearchOption.AllDirectories))
            sources.Add((f, "prilalix.Core/" + Path.GetRelativePath(Path.Combine(root, "002_prilalix", "src"), f).Replace('\\', '/')));

        Console.WriteLine("1. packed XAML against Connect");
        int ids = 0, pages = 0;
        // Generated files come from both projects; one with no LoadComponent ms-appx URI loads no
        // XAML and is skipped.
        var gis = Directory.GetFiles(Path.Combine(root, "002_prilalix", "src"), "*.g.i.cs", SearchOption.AllDirectories)
            .Concat(Directory.GetFiles(Path.Combine(root, "003_prilalix", "src"), "*.g.i.cs", SearchOption.AllDirectories));
        // Records which install paths some page loads, so the remaining sources can then be
        // checked as unloaded files.
        var loaded = new HashSet<string>();
        foreach (var gi in gis)
        {
            string code = File.ReadAllText(gi);
            string giName = Path.GetRelativePath(root, gi);
            var uri = Regex.Match(code, "LoadComponent\\(this, new global::System.Uri\\(\"ms-appx:///([^\"]+)\"\\)");
            if (!uri.Success) continue;
            string rel = uri.Groups[1].Value;
            loaded.Add(rel);
            // FirstOrDefault on a value tuple returns a default with a null path, which is how a
            // missing source shows here.
            var src = sources.FirstOrDefault(s => s.rel == rel);
            if (src.path == null) { Problem(giName, $"loads ms-appx:///{rel}, no source .xaml at that path"); continue; }
            string packedPath = Path.Combine(output, rel);
            if (!File.Exists(packedPath)) { Problem(giName, $"ms-appx:///{rel} is not in the build output"); continue; }
            pages++;
            // CheckPage returns the number of connection ids it found, summed here for the report
            // line.
            ids += CheckPage(giName, code, src.path, packedPath, rel);
        }
        foreach (var s in sources.Where(s => !loaded.Contains(s.rel)))
        {
            // no page loads it (themes, storyboards): shipped, and without handlers
            string packedPath = Path.Combine(output, s.rel);
            if (!File.Exists(packedPath)) { Problem(s.rel, "not in the build output"); continue; }
            // No Connect runs for a file that no page loads, so any connection id in its packed
            // copy is reported.
            if (XDocument.Load(packedPath).Descendants().Any(e => e.Attribute(XName.Get("ConnectionId", XamlNs)) != null))
                Problem(s.rel, "has x:ConnectionId but no Connect loads it");
        }
        Console.WriteLine($"   {pages} pages/controls, {ids} connection ids");

        Console.WriteLine("2. element types");
        int elements = 0;
        // Types are checked in the source files, not the packed copies, with line info kept for
        // the messages.
        foreach (var s in sources) elements += CheckTypes(s.rel, XDocument.Load(s.path, LoadOptions.SetLineInfo));
        Console.WriteLine($"   {sources.Count} files, {elements} elements");

        Console.WriteLine("3. install-folder files the code opens");
        int paths = 0;
        foreach (var (path, kind, site) in InstallPaths.All)
        {
            paths++;
            string full = Path.Combine(output, path);
            // Kind 'd' passes only for an existing, non-empty folder; any other kind is checked as
            // a file.
            bool ok = kind == 'd' ? Directory.Exists(full) && Directory.EnumerateFileSystemEntries(full).Any() : File.Exists(full);
            if (!ok) Problem(path, $"{(kind == 'd' ? "folder" : "file")} opened by {site} is missing");
        }
        // Paths listed as absent are printed only and never counted as problems.
        foreach (var (path, why) in InstallPaths.Absent)
            Console.WriteLine($"   not shipped on purpose: {path} ({why})");
        Console.WriteLine($"   {paths} paths");

        Console.WriteLine("4. the app's manifest");
        CheckManifest(root, output);

        Console.WriteLine("5. resource keys");
        CheckResourceKeys(root, output, sources);

        Console.WriteLine("6. template parts");
        CheckTemplateParts(root);

        Console.WriteLine(problems == 0 ? "OK: no problems" : $"FAILED: {problems} problem(s)");
        // Exit code 0 when no check reported anything, 1 otherwise.
        return problems == 0 ? 0 : 1;
    }

    /// <summary>AppxManifest.xml ships; its entry point is a type; it declares each scheme ProtocolManager handles
    /// (ProtocolDefines; "zune" is the system's own); the pictures it names ship.</summary>
    static void CheckManifest(string root, string output)
    {
        string path = Path.Combine(output, "AppxManifest.xml");
        if (!File.Exists(path)) { Problem("AppxManifest.xml", "not in the build output"); return; }
        var doc = XDocument.Load(path);
        // Every Application element's EntryPoint must name a loaded type assignable to
        // Windows.UI.Xaml.Application. A missing attribute is reported the same way.
        foreach (var app in doc.Descendants().Where(e => e.Name.LocalName == "Application"))
        {
            string entry = (string)app.Attribute("EntryPoint");
            if (entry == null || !types.TryGetValue(entry, out var t) || !typeof(Windows.UI.Xaml.Application).IsAssignableFrom(t))
                Problem("AppxManifest.xml", $"EntryPoint {entry} is no Application type");
        }
        // Protocol elements are matched by local name, so the manifest's namespace prefixes don't
        // matter.
        var declared = doc.Descendants().Where(e => e.Name.LocalName == "Protocol").Select(e => (string)e.Attribute("Name")).ToHashSet();
        string defines = File.ReadAllText(Path.Combine(root, "002_prilalix", "src", "ProtocolDefines.cs"));
        // Every const string literal in ProtocolDefines.cs counts as a scheme that must be
        // declared, except zune.
        foreach (Match m in Regex.Matches(defines, "const string \\w+ = \"([^\"]+)\""))
            if (m.Groups[1].Value != "zune" && !declared.Contains(m.Groups[1].Value))
                Problem("AppxManifest.xml", $"no windows.protocol declaration for {m.Groups[1].Value}");
        // Gathers every attribute plus the text of each Logo element, wrapped as an attribute.
        // Values starting with Assets\ are taken as picture paths and looked up in the output with
        // slashes. The null appended for non-Logo elements is filtered out right after.
        foreach (var a in doc.Descendants().SelectMany(e => e.Attributes().Append(e.Name.LocalName == "Logo" ? new XAttribute("Logo", e.Value) : null))
                     .Where(a => a != null && a.Value.StartsWith("Assets\\")))
            if (!File.Exists(Path.Combine(output, a.Value.Replace('\\', '/'))))
                Problem("AppxManifest.xml", $"{a.Name.LocalName} {a.Value} is not in the build output");
        Console.WriteLine($"   {declared.Count} protocols: {string.Join(", ", declared)}");
    }

    // the Windows Phone 8.1 system theme resources (generic.xaml of the host): these prefixes and the standard TextBlock styles
    static readonly string[] HostKeyPrefixes = { "Phone", "ApplicationPage", "SystemColor", "ContentControl" };
    /// <summary>
    /// Keys the host supplies besides the prefixed ones; a key in this set, or one starting with a
    /// prefix above, needs no dictionary in the app.
    /// </summary>
    static readonly HashSet<string> HostKeys = new HashSet<string> {
        "BaseTextBlockStyle", "HeaderTextBlockStyle", "SubheaderTextBlockStyle", "TitleTextBlockStyle", "SubtitleTextBlockStyle",
        "BodyTextBlockStyle", "CaptionTextBlockStyle", "GroupHeaderTextBlockStyle", "ListViewItemTextBlockStyle",
        "ListViewItemSubheaderTextBlockStyle", "ListViewItemContentTextBlockStyle", "ListViewEmptyStaticTextBlockStyle" };

    /// <summary>
    /// A dictionary is either a property element such as Page.Resources or a ResourceDictionary
    /// element.
    /// </summary>
    static bool IsDictionary(XElement e) => e.Name.LocalName.EndsWith(".Resources") || e.Name.LocalName == "ResourceDictionary";
    /// <summary>
    /// Takes keys from a dictionary's direct children and looks one level into nested
    /// ResourceDictionary children, but no deeper. Children without x:Key add nothing.
    /// </summary>
    static IEnumerable<string> Keys(XElement dictionary) => dictionary.Elements()
        .SelectMany(c => c.Name.LocalName == "ResourceDictionary" ? c.Elements() : new[] { c })
        .Select(c => (string)c.Attribute(XName.Get("Key", XamlNs))).Where(k => k != null);

    static void CheckResourceKeys(string root, string output, List<(string path, string rel)> sources)
    {
        // Application-wide keys are those of the first dictionary child of App.xaml's root, plus
        // those at the root of Generic.xaml.
        var global = Keys(XDocument.Load(Path.Combine(root, "003_prilalix", "src", "App.xaml")).Root.Elements().First(IsDictionary))
            .Concat(Keys(XDocument.Load(Path.Combine(root, "002_prilalix", "src", "Themes", "Generic.xaml")).Root)).ToHashSet();
        // A key is held when it is application-wide or supplied by the host.
        bool Held(string k) => global.Contains(k) || HostKeys.Contains(k) || HostKeyPrefixes.Any(k.StartsWith);
        int uses = 0;
        foreach (var (path, rel) in sources)
            foreach (var e in XDocument.Load(path, LoadOptions.SetLineInfo).Descendants())
                foreach (var a in e.Attributes())
                {
                    // Matches both {StaticResource K} and {ThemeResource ResourceKey=K} and
                    // captures the run of word characters naming the key.
                    foreach (Match m in Regex.Matches(a.Value, @"\{(?:Static|Theme)Resource\s+(?:ResourceKey=)?(\w+)"))
                    {
                        uses++;
                        string k = m.Groups[1].Value;
                        // Otherwise the key must sit in a dictionary on the element's own ancestor
                        // chain: an ancestor that is itself a dictionary, or a dictionary child of
                        // the element or of an ancestor. Keys defined in sibling subtrees of the
                        // same file don't count.
                        if (!Held(k) && !e.AncestorsAndSelf().Any(s => (IsDictionary(s) ? Keys(s) : s.Elements().Where(IsDictionary).SelectMany(Keys)).Contains(k)))
                            Problem(rel, $"line {((System.Xml.IXmlLineInfo)e).LineNumber}: {m.Value}}} resolves nowhere");
                    }
                    var picture = Regex.Match(a.Value, @"^ms-appx:///([^?#]+)$");
                    if (a.Name.LocalName == "UriSource" && picture.Success && !File.Exists(Path.Combine(output, picture.Groups[1].Value)))
                        Problem(rel, $"line {((System.Xml.IXmlLineInfo)e).LineNumber}: {a.Value} is not in the build output");
                }
        // Code lookups are found by text. Every quoted word inside Current.Resources[...] counts
        // as a key, and a key held in a variable is not seen.
        foreach (var cs in new[] { "002_prilalix", "003_prilalix" }.SelectMany(d => Directory.GetFiles(Path.Combine(root, d, "src"), "*.cs", SearchOption.AllDirectories)))
            foreach (Match m in Regex.Matches(File.ReadAllText(cs), @"Current\.Resources\[([^\]]+)\]"))
                foreach (Match k in Regex.Matches(m.Groups[1].Value, "\"(\\w+)\""))
                {
                    uses++;
                    if (!Held(k.Groups[1].Value))
                        Problem(Path.GetRelativePath(root, cs), $"Resources[\"{k.Groups[1].Value}\"]: no such application resource");
                }
        Console.WriteLine($"   {uses} keys used, {global.Count} in App.xaml and Generic.xaml");
    }

    static void CheckTemplateParts(string root)
    {
        // Every Style element at any depth of Generic.xaml and App.xaml is a candidate source of
        // templates.
        var styles = new[] { Path.Combine(root, "002_prilalix", "src", "Themes", "Generic.xaml"), Path.Combine(root, "003_prilalix", "src", "App.xaml") }
            .SelectMany(p => XDocument.Load(p).Descendants(XName.Get("Style", PresentationNs))).ToList();
        // All .cs and .xaml text of both projects is kept in memory, since it is searched again
        // when a control has no template.
        var code = new[] { "002_prilalix", "003_prilalix" }.SelectMany(d => Directory.GetFiles(Path.Combine(root, d, "src"), "*.*", SearchOption.AllDirectories))
            .Where(f => f.EndsWith(".cs") || f.EndsWith(".xaml")).ToDictionary(f => f, File.ReadAllText);
        int controls = 0, parts = 0;
        foreach (var (cs, text) in code.Where(c => c.Key.EndsWith(".cs") && c.Value.Contains("GetTemplateChild(")))
        {
            string file = Path.GetRelativePath(root, cs);
            // Maps the file's const strings by name; when a name is declared twice, the first
            // value wins.
            var consts = Regex.Matches(text, @"const string (\w+) = ""([^""]*)""").GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value);
            // Each class declaration with its span, from the declaration to the brace closing its
            // body, so each call can be given to a class around it.
            var classes = Regex.Matches(text, @"^[\w \t]*\bclass (\w+)", RegexOptions.Multiline).Select(c => (name: c.Groups[1].Value, start: c.Index, end: BlockEnd(text, c.Index))).ToList();
            // Calls are grouped by the last class whose span holds them. Spans are ordered by
            // start, so for nested classes this is the innermost one.
            foreach (var calls in Regex.Matches(text, @"GetTemplateChild\((\w+|""[^""]+"")\)").GroupBy(m => classes.Last(c => c.start < m.Index && m.Index < c.end).name))
            {
                // The full name uses the first namespace declaration in the file.
                string cls = calls.Key, full = Regex.Match(text, @"namespace ([\w.]+)").Groups[1].Value + "." + cls;
                // The keyed-style lookup searches the whole file, so when it matches, the key
                // applies to every class in that file.
                var key = Regex.Match(text, @"\.Style = Application\.Current\.Resources\[""(\w+)""\]");
                // A keyed Style wins. Otherwise the class needs DefaultStyleKey = typeof(itself)
                // and a key-less Style whose TargetType resolves to its full name; without either,
                // style is null.
                var style = key.Success ? styles.FirstOrDefault(s => (string)s.Attribute(XName.Get("Key", XamlNs)) == key.Groups[1].Value)
                    : !Regex.IsMatch(text, $@"DefaultStyleKey = typeof\({cls}\)") ? null
                    : styles.FirstOrDefault(s => s.Attribute(XName.Get("Key", XamlNs)) == null && StyleTarget(s)?.FullName == full);
                if (style == null)
                {
                    // A control with no template counts as a problem only when some code
                    // constructs it, uses it as a XAML element or derives from it. Otherwise it is
                    // just listed.
                    if (code.Values.Any(t => Regex.IsMatch(t, $@"new {cls}\(|<\w+:{cls}[\s/>]|: ?{cls}\b")))
                        Problem(file, $"{cls} gets no template (no DefaultStyleKey with a Style of its type, no Style by key)");
                    else Console.WriteLine($"   built nowhere: {full}");
                    continue;
                }
                controls++;
                // Part names are x:Name or plain Name attributes anywhere inside the Style's
                // ControlTemplates, including templates nested in setters.
                var names = style.Descendants(XName.Get("ControlTemplate", PresentationNs)).SelectMany(t => t.Descendants())
                    .Select(e => (string)(e.Attribute(XName.Get("Name", XamlNs)) ?? e.Attribute("Name"))).Where(n => n != null).ToHashSet();
                foreach (var name in calls.Select(m => m.Groups[1].Value).Distinct())
                {
                    parts++;
                    // A quoted argument is the part name itself. A bare identifier must be a const
                    // string of the same file; otherwise part is null and reported.
                    string part = name.StartsWith("\"") ? name.Trim('"') : consts.GetValueOrDefault(name);
                    if (part == null) Problem(file, $"{cls}: GetTemplateChild({name}), no const string {name} in the file");
                    else if (!names.Contains(part))
                        Problem(file, $"{cls}: no part x:Name=\"{part}\" in the template of {(key.Success ? "Style " + key.Groups[1].Value : "its default Style")}");
                }
            }
        }
        Console.WriteLine($"   {controls} templated controls, {parts} parts");
    }

    /// <summary>Where the block opened by the first '{' after start closes.</summary>
    static int BlockEnd(string text, int start)
    {
        // For "class A { void f() { } }" the depth goes 1, 2, 1, 0 and the last brace's index is
        // returned. With no brace after start, or braces that never balance, the text's length is
        // returned.
        int depth = 0;
        for (int i = text.IndexOf('{', start); i >= 0 && i < text.Length; i++)
            if (text[i] == '{') depth++;
            else if (text[i] == '}' && --depth == 0) return i;
        return text.Length;
    }

    static Type StyleTarget(XElement style)
    {
        // For TargetType="local:MyControl", builds the XName of local's namespace plus MyControl.
        // Without a colon, IndexOf gives -1, so Substring(0) keeps the whole value under the
        // default namespace. An undeclared prefix gives null.
        string t = (string)style.Attribute("TargetType") ?? "";
        int colon = t.IndexOf(':');
        var ns = colon < 0 ? style.GetDefaultNamespace() : style.GetNamespaceOfPrefix(t.Substring(0, colon));
        return ns == null ? null : Resolve(ns + t.Substring(colon + 1), style, out _);
    }

    static string FindRoot()
    {
        // Looks for prilalix.sln upward from the tool's binary folder first, then upward from the
        // current directory.
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "prilalix.sln"))) return d.FullName;
        for (var d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "prilalix.sln"))) return d.FullName;
        throw new Exception("prilalix.sln not found");
    }

    static void LoadTypes()
    {
        // Assemblies that fail to load are skipped. When only some of an assembly's types fail,
        // the ones that loaded are kept.
        foreach (var dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
        {
            Assembly a;
            try { a = Assembly.LoadFrom(dll); } catch { continue; }
            Type[] ts;
            try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(t => t != null).ToArray(); }
            foreach (var t in ts)
            {
                // Nested types are left out, and so is any type whose name can't be read.
                try { if (t.FullName == null || t.IsNested) continue; } catch { continue; }
                string name = t.FullName;
                int tick = name.IndexOf('`');
                if (tick > 0) name = name.Substring(0, tick);
                types.TryAdd(name, t);
                // Only public types of the presentation namespaces are indexed by simple name,
                // matching what the default XAML namespace can name.
                if (t.Namespace != null && PresentationNamespaces.Contains(t.Namespace) && t.IsPublic)
                {
                    if (!xamlTypesByName.TryGetValue(t.Name, out var l)) xamlTypesByName[t.Name] = l = new List<Type>();
                    l.Add(t);
                }
            }
        }
    }

    /// <summary>The type an element name stands for, or null.</summary>
    static Type Resolve(XName name, XElement scope, out bool ignored)
    {
        ignored = false;
        string ns = name.NamespaceName, local = name.LocalName;
        if (IgnoredNs.Contains(ns)) { ignored = true; return null; }
        // x: names never resolve to a type; ignored tells the caller whether the name is an
        // accepted intrinsic or should be reported.
        if (ns == XamlNs) { ignored = XamlIntrinsics.Contains(local); return null; }
        if (ns == PresentationNs)
            return xamlTypesByName.TryGetValue(local, out var l) ? l.FirstOrDefault(t => !t.IsInterface && !t.IsEnum) ?? l[0] : null;
        if (ns.StartsWith("using:"))
            return types.TryGetValue(ns.Substring(6) + "." + local, out var t) ? t : null;
        // Any other namespace, including none, gives null with ignored false, so the caller
        // reports it.
        return null;
    }

    static int CheckTypes(string file, XDocument doc)
    {
        int n = 0;
        foreach (var e in doc.Root.DescendantsAndSelf())
        {
            n++;
            string local = e.Name.LocalName;
            // Property elements are checked by their owner: for Grid.RowDefinitions, Grid is what
            // gets resolved.
            string typeName = local.Contains('.') ? local.Substring(0, local.IndexOf('.')) : local;
            var t = Resolve(XName.Get(typeName, e.Name.NamespaceName), e, out bool ignored);
            if (t == null && !ignored)
                Problem(file, $"line {((System.Xml.IXmlLineInfo)e).LineNumber}: <{Prefixed(e, e.Name)}> does not resolve ({NsText(e.Name.NamespaceName)})");
            foreach (var a in e.Attributes())
            {
                if (a.Name == "TargetType" && !a.Value.StartsWith("{"))
                {
                    // Style/ControlTemplate TargetType="prefix:Name" names a type too
                    int colon = a.Value.IndexOf(':');
                    var ns = colon < 0 ? e.GetDefaultNamespace() : e.GetNamespaceOfPrefix(a.Value.Substring(0, colon));
                    var tt = ns == null ? null : Resolve(ns + a.Value.Substring(colon + 1), e, out bool ig);
                    if (tt == null)
                        Problem(file, $"line {((System.Xml.IXmlLineInfo)e).LineNumber}: TargetType=\"{a.Value}\" does not resolve");
                }
                // Only prefixed, dotted attribute names reach the owner check. An unprefixed
                // Grid.Row has no namespace and is skipped.
                if (a.IsNamespaceDeclaration || a.Name.NamespaceName.Length == 0 || !a.Name.LocalName.Contains('.')) continue;
                string owner = a.Name.LocalName.Substring(0, a.Name.LocalName.IndexOf('.'));
                var ot = Resolve(XName.Get(owner, a.Name.NamespaceName), e, out bool ign);
                if (ot == null && !ign)
                    Problem(file, $"line {((System.Xml.IXmlLineInfo)e).LineNumber}: attached property {Prefixed(e, a.Name)} does not resolve ({NsText(a.Name.NamespaceName)})");
            }
        }
        // With x:Class present, the class must be a loaded type. If the root element resolves, the
        // class's direct base type must be exactly that type.
        var cls = doc.Root.Attribute(XName.Get("Class", XamlNs))?.Value;
        if (cls != null)
        {
            var rootType = Resolve(doc.Root.Name, doc.Root, out _);
            if (!types.TryGetValue(cls, out var c)) Problem(file, $"x:Class {cls} is no type");
            else if (rootType != null && c.BaseType != rootType)
                Problem(file, $"root <{doc.Root.Name.LocalName}> is {rootType.FullName}, x:Class {cls} derives from {c.BaseType?.FullName}");
        }
        return n;
    }

    static string NsText(string ns) => ns.Length == 0 ? "no namespace" : ns;
    static string Prefixed(XElement scope, XName name)
    {
        // Uses the prefix declared in scope for the name's namespace, so messages show names as
        // written; the default namespace shows none.
        string p = scope.GetPrefixOfNamespace(name.Namespace);
        return string.IsNullOrEmpty(p) ? name.LocalName : p + ":" + name.LocalName;
    }

    static bool IsEvent(Type t, string name) =>
        t != null && t.GetEvent(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static) != null;

    static int CheckPage(string giName, string code, string sourcePath, string packedPath, string rel)
    {
        // Compares a page's source XAML, its packed copy and its generated code, and returns how
        // many elements carry a connection id.
        var source = XDocument.Load(sourcePath, LoadOptions.SetLineInfo);
        var packed = XDocument.Load(packedPath);
        var ns = Regex.Match(code, @"namespace ([\w.]+)");
        var cls = Regex.Match(code, @"partial class (\w+)");
        string xclass = source.Root.Attribute(XName.Get("Class", XamlNs))?.Value;
        if (ns.Success && cls.Success && xclass != ns.Groups[1].Value + "." + cls.Groups[1].Value)
            Problem(rel, $"x:Class {xclass}, but {giName} is {ns.Groups[1].Value}.{cls.Groups[1].Value}");
        var se = source.Root.DescendantsAndSelf().ToList();
        var pe = packed.Root.DescendantsAndSelf().ToList();
        // Elements are paired by position in document order, which holds only if packing kept
        // every element; a different count stops this page's checks.
        if (se.Count != pe.Count) { Problem(rel, "packed copy has other elements than the source"); return 0; }

        // what each connection id carried: attributes of the source element that the packed one lacks
        var carried = new Dictionary<int, (XElement src, Type type, List<(string ev, string handler)> hooks)>();
        int expected = 0;
        for (int i = 0; i < se.Count; i++)
        {
            var s = se[i]; var p = pe[i];
            // Property elements never carry connection ids and are skipped.
            if (s.Name.LocalName.Contains('.')) continue;
            var type = Resolve(s.Name, s, out _);
            int line = ((System.Xml.IXmlLineInfo)s).LineNumber;
            var idAttr = p.Attribute(XName.Get("ConnectionId", XamlNs));
            // Removed attributes are those of the source element that have no same-named attribute
            // on the packed element. They should be exactly the event attributes that the id now
            // stands for.
            var removed = s.Attributes().Where(a => !a.IsNamespaceDeclaration && p.Attribute(a.Name) == null).ToList();
            // An unprefixed attribute is reported when it names an event of the element's type and
            // its value is a bare identifier, such as Click="OnClick".
            foreach (var a in p.Attributes().Where(a => a.Name.NamespaceName.Length == 0 && IsEvent(type, a.Name.LocalName)
                                                        && Regex.IsMatch(a.Value, @"^\s*[A-Za-z_]\w*\s*$")))
                Problem(rel, $"line {line}: event attribute {a.Name}=\"{a.Value}\" left in the packed copy");
            if (idAttr == null)
            {
                // An element that lost attributes must have gained an id to carry them.
                if (removed.Count > 0) Problem(rel, $"line {line}: attributes dropped without x:ConnectionId");
                continue;
            }
            int id = int.Parse(idAttr.Value);
            // Ids must run 1, 2, 3 in document order. expected advances with every id found, so
            // ids 1, 3, 4 report both 3 and 4.
            if (id != ++expected) Problem(rel, $"line {line}: x:ConnectionId {id}, expected {expected} in document order");
            foreach (var a in removed)
                if (type != null && !IsEvent(type, a.Name.LocalName))
                    Problem(rel, $"line {line}: packing dropped {a.Name}, which is no event of {type.FullName}");
            // Handler names are trimmed, so whitespace in the source attribute doesn't break the
            // comparison with Connect.
            carried[id] = (s, type, removed.Select(a => (a.Name.LocalName, a.Value.Trim())).ToList());
        }

        // InitializeComponent's named fields: an element of that name, of a type the cast takes
        foreach (Match f in Regex.Matches(code, @"(\w+) = \(global::([\w.]+)\)this\.FindName\(""(\w+)""\);"))
        {
            // Matches lines like Btn =
            // (global::Windows.UI.Xaml.Controls.Button)this.FindName("Btn"); where group 3 is the
            // looked-up name and group 2 the cast type. The first source element with that x:Name
            // or Name is taken.
            var named = se.FirstOrDefault(e => (e.Attribute(XName.Get("Name", XamlNs)) ?? e.Attribute("Name"))?.Value == f.Groups[3].Value);
            if (named == null) { Problem(giName, $"FindName(\"{f.Groups[3].Value}\"): no element of that name in {rel}"); continue; }
            var nt = Resolve(named.Name, named, out _);
            // Skipped when either type is unknown; otherwise the element's type must be assignable
            // to the field's cast type.
            if (nt != null && types.TryGetValue(f.Groups[2].Value, out var ft) && !ft.IsAssignableFrom(nt))
                Problem(giName, $"field {f.Groups[1].Value} is {f.Groups[2].Value}, {Describe(named)} is {nt.FullName}");
        }

        // Connect's cases
        var cases = new Dictionary<int, List<(string cast, string ev, string handler)>>();
        // Connect is read line by line from its declaration to the end of the file. Each case
        // label opens a hook list that the following lines fill.
        int connect = code.IndexOf("public void Connect(", StringComparison.Ordinal);
        if (connect >= 0)
        {
            int current = -1;
            foreach (var rawLine in code.Substring(connect).Split('\n'))
            {
                var line = rawLine.Trim();
                var c = Regex.Match(line, @"^case (\d+):");
                if (c.Success) { current = int.Parse(c.Groups[1].Value); cases[current] = new List<(string, string, string)>(); continue; }
                // ((global::Windows.UI.Xaml.Controls.Button)(target)).Click += this.OnClick; gives
                // cast Windows.UI.Xaml.Controls.Button, event Click and handler OnClick.
                var h = Regex.Match(line, @"^\(\(global::([\w.]+)\)\(target\)\)\.(\w+) \+= this\.(\w+);");
                if (h.Success && current >= 0) cases[current].Add((h.Groups[1].Value, h.Groups[2].Value, h.Groups[3].Value));
                else if (line.Length > 0 && current >= 0 && line != "break;" && !line.StartsWith("}"))
                    Problem(giName, $"case {current}: line not understood: {line}");
                // A line starting with a closing brace ends the current case, so later code is not
                // read as part of it.
                if (line.StartsWith("}")) current = -1;
            }
        }
        // Ids from both sides are walked in order, so an id present in only one of the XAML and
        // Connect is reported from the side that lacks it.
        foreach (var id in carried.Keys.Union(cases.Keys).OrderBy(k => k))
        {
            bool inXaml = carried.TryGetValue(id, out var el);
            bool inCode = cases.TryGetValue(id, out var hooks);
            if (!inCode) { Problem(giName, $"no case {id} for {Describe(el.src)} ({string.Join(", ", el.hooks.Select(x => x.ev + "=" + x.handler))})"); continue; }
            if (!inXaml) { Problem(giName, $"case {id} ({string.Join(", ", hooks.Select(x => x.ev + " += " + x.handler))}) has no element in {rel}"); continue; }
            // Hooks are compared as sorted lists of strings, so their order within a case doesn't
            // matter but their count does.
            var want = el.hooks.Select(x => x.ev + " += " + x.handler).OrderBy(x => x).ToList();
            var have = hooks.Select(x => x.ev + " += " + x.handler).OrderBy(x => x).ToList();
            if (!want.SequenceEqual(have))
                Problem(giName, $"case {id} hooks [{string.Join(", ", have)}], {Describe(el.src)} carries [{string.Join(", ", want)}]");
            foreach (var (cast, ev, _) in hooks)
            {
                if (!types.TryGetValue(cast, out var castType)) { Problem(giName, $"case {id}: cast type {cast} unknown"); continue; }
                // The cast must accept the element's resolved type, and the event must exist on
                // the cast type.
                if (el.type != null && !castType.IsAssignableFrom(el.type))
                    Problem(giName, $"case {id}: {Describe(el.src)} is no {cast}");
                if (!IsEvent(castType, ev)) Problem(giName, $"case {id}: {cast} has no event {ev}");
            }
        }
        return carried.Count;
    }

    /// <summary>
    /// Names an element as written, with its source line; every mismatch message uses it.
    /// </summary>
    static string Describe(XElement e) => $"<{Prefixed(e, e.Name)}> line {((System.Xml.IXmlLineInfo)e).LineNumber}";
}
