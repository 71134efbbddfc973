/*
 * Connects the pattern design view to the pattern service. Both View and Service must be set
 * before any call. ShowPattern loads a pattern and locks the view, EditPattern unlocks it, and
 * SavePattern sends the view's current pattern to the service and locks the view again.
 */
using System;
using Mam.Entity;
using Mam.EntityTransfer;

namespace MamClient2.PatternStation
{
    public class PatternDesignViewPresenter : IDisposable
    {
        public IPatternDesignView View { get; set; }

        public IPatternService Service { get; set; }

        public void OnViewReady()
        {
            View.Clear();
        }

        public IEntityDesc GetEntityDesc(string entityName)
        {
            return Service.GetEntityDesc(entityName);
        }

        public IEntityLayout GetEntityLayout(string entityName)
        {
            return Service.GetEntityLayout(entityName);
        }

        /// <summary>Shows the pattern read-only (the view's check box handlers switch it to edit mode while loading).</summary>
        public void ShowPattern(MamPattern pattern)
        {
            // ReadOnly is set after loading, so the read-only state wins over any switch into edit
            // mode made while loading.
            View.ShowPattern(pattern);
            View.ReadOnly = true;
        }

        public void EditPattern()
        {
            View.ReadOnly = false;
        }

        public void SavePattern()
        {
            // If the service throws, the next line is skipped and the view stays editable, so the
            // user's edits are kept.
            Service.SavePattern(View.Pattern);
            View.ReadOnly = true;
        }

        public void Dispose()
        {
            // After Dispose, any call that touches View throws NullReferenceException.
            View = null;
        }
    }
}
