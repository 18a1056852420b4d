/*
 * A bindable on/off setting identified by an enum tag, whose title comes from the app's resources
 * under the tag's name.
 */
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class SettingItem<T> : NotificationObject
        where T : struct
    {
        string _title;
        bool _value;
        T _tag;

        public SettingItem(T tag, bool value)
        {
            _tag = tag;
            _value = value;
            GetStringFromTag();
        }

        private void GetStringFromTag()
        {
            // The lookup key is the enum name, so a tag named Sound looks up "Sound"; if the
            // resource is not a string, the title is null.
            object obj = prilalix.Resources.AppResources.Current[_tag.ToString()];
            var str = obj as string;
            _title = str;
        }

        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        public bool Value
        {
            get
            {
                return _value;
            }

            set
            {
                // Raises a change event only when the value actually changes.
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged(() => Value);
                }
            }
        }

        public T Tag
        {
            // The tag is fixed at construction and has no setter.
            get
            {
                return _tag;
            }
        }
    }
}
