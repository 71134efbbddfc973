using Mam.Entity;

namespace MamClient2.PatternStation
{
    public interface IPatternDesignView
    {
        bool ReadOnly { get; set; }

        void Clear();

        void ShowPattern(MamPattern pattern);

        /// <summary>The shown pattern, with the user's edits while the view is editable.</summary>
        MamPattern Pattern { get; }
    }
}
