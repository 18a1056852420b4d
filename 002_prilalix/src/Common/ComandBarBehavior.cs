/*
 * Lets XAML on a Page choose its top and bottom app bars by key. Each key is looked up in the
 * behavior's own resource dictionary, and the DataTemplate found there is expanded into an AppBar
 * and assigned to the page. IBehavior is implemented by hand, so one instance serves a single
 * Page. Key changes made before attaching are not applied at that time, and Attach applies only
 * the bottom key.
 */
namespace prilalix.Common
{
  using Microsoft.Xaml.Interactivity;
  using System;
  using Windows.ApplicationModel;
  using Windows.UI.Xaml;
  using Windows.UI.Xaml.Controls;
  using Windows.UI.Xaml.Markup;


  /// <summary>
  /// XAML children written inside the behavior element go into Resources, so the templates that the
  /// keys name are declared right there.
  /// </summary>
  [ContentProperty(Name = nameof(Resources))]
  public class ComandBarBehavior : DependencyObject, IBehavior
  {
    public static readonly DependencyProperty ResourcesProperty = DependencyProperty.Register(nameof(Resources),
      typeof(ResourceDictionary), typeof(ComandBarBehavior), new PropertyMetadata(null));
    public static readonly DependencyProperty TopAppBarProperty = DependencyProperty.Register(nameof(TopAppBar),
      typeof(string), typeof(ComandBarBehavior), new PropertyMetadata(null, TopAppBarChangedCallback));
    public static readonly DependencyProperty BottomAppBarProperty = DependencyProperty.Register(nameof(BottomAppBar),
      typeof(string), typeof(ComandBarBehavior), new PropertyMetadata(null, BottomAppBarChangedCallback));

    /// <summary>
    /// This single collapsed bar is created once. A key that is blank or does not resolve to a
    /// DataTemplate gets its own new collapsed bar, which hides the page's bar.
    /// </summary>
    private static CommandBar HiddenCommandBar;

    private DependencyObject associatedObject_;
    public ResourceDictionary Resources
    {
      get
      {
        // Created on first read and stored back, so the getter never returns null and XAML can add
        // entries without declaring a dictionary.
        var dict = (ResourceDictionary)GetValue(ResourcesProperty);
        if (dict == null)
        {
          dict = new ResourceDictionary();
          SetValue(ResourcesProperty, dict);
        }
        return dict;
      }
    }

    public string TopAppBar
    {
      get { return (string)GetValue(TopAppBarProperty); }
      set { SetValue(TopAppBarProperty, value); }
    }

    public string BottomAppBar
    {
      get { return (string)GetValue(BottomAppBarProperty); }
      set { SetValue(BottomAppBarProperty, value); }
    }

    public DependencyObject AssociatedObject
    {
      get { return associatedObject_; }
    }

    public void Attach(DependencyObject associatedObject)
    {
      // Attaching the same page again does nothing, and nothing is attached in the designer, so no
      // bars are swapped there.
      if (associatedObject == associatedObject_ || DesignMode.DesignModeEnabled)
      {
        return;
      }
      // A second, different target is rejected; Detach must run first to clear the field.
      if (associatedObject_ != null)
      {
        throw new InvalidOperationException("can't attached multitimes");
      }
      if (!(associatedObject is Page))
      {
        throw new InvalidOperationException("can only attached to page");
      }
      associatedObject_ = associatedObject;
      ChangeAppBar(BottomAppBar, true);
    }

    public void Detach()
    {
      // Only forgets the page; the bars already assigned stay on it.
      associatedObject_ = null;
    }


    static ComandBarBehavior()
    {
      var bar = new CommandBar();
      bar.Visibility = Visibility.Collapsed;
      HiddenCommandBar = bar;
    }

    private static void BottomAppBarChangedCallback(
      DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var cb = d as ComandBarBehavior;
      if (cb != null)
      {
        cb.ChangeAppBar(e.NewValue as string, true);
      }
    }

    private static void TopAppBarChangedCallback(
      DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var cb = d as ComandBarBehavior;
      if (cb != null)
      {
        cb.ChangeAppBar(e.NewValue as string, false);
      }
    }

    private void ChangeAppBar(string newvalue, bool is_bottom_appbar)
    {
      var page = this.AssociatedObject as Page;
      // Callbacks that fire before Attach or after Detach stop here.
      if (page == null || this.Resources == null)
      {
        return;
      }
      object templatedata = null;
      if (!string.IsNullOrWhiteSpace(newvalue))
      {
        // A missing key leaves templatedata null, which leads to the collapsed-bar branch below.
        this.Resources.TryGetValue(newvalue, out templatedata);
      }
      var template = templatedata as DataTemplate;
      // LoadContent builds fresh content on each call. For example, key "Edit" mapping to a
      // DataTemplate that holds a CommandBar gives the page a new CommandBar each time the key is
      // set. If the template's root is not an AppBar, the cast yields null and the page's bar
      // becomes null.
      var appbar = template == null
        ? new CommandBar { Visibility = Visibility.Collapsed }
        : template.LoadContent() as AppBar;
      if (is_bottom_appbar)
      {
        page.BottomAppBar = appbar;
      }
      else
      {
        page.TopAppBar = appbar;
      }
    }
  }
}
