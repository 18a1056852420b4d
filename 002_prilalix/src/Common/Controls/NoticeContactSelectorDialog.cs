/*
 * Plain data types for choosing a contact. ContactInfo pairs a name, an ID and a ContactType with
 * an untyped underlying object, and ContactSelectedEventArgs carries the chosen type and object to
 * handlers.
 */
using System;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public class ContactInfo
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public object InnerObject { get; set; }
        public ContactType UserType { get; set; }
    }

    public class ContactSelectedEventArgs : EventArgs
    {
        public ContactType SelectedCantactType { get; set; }
        public object SelectedObject { get; set; }
        public ContactSelectedEventArgs(ContactType type, object obj)
        {
            this.SelectedCantactType = type;
            this.SelectedObject = obj;
        }
    }


  
}
