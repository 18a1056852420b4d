// Stands in for the messaging engine's SpellingUnit (the maker's native component, which can't be had).
// A name spelled out for search: all letters, and the first letter of each word.

namespace nbiz.provider
{
    public class SpellingUnit
    {
        public string fullspell_ = string.Empty;
        public string simplespell_ = string.Empty;
    }
}
