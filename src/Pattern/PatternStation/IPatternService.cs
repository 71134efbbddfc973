using System.Collections.Generic;
using Mam.Entity;
using Mam.EntityTransfer;

namespace MamClient2.PatternStation
{
    /// <summary>The MAM server's pattern service, as CAB hands it to the presenter.</summary>
    public interface IPatternService
    {
        IEnumerable<string> CatalogEntityNames { get; }

        IEntityDesc GetEntityDesc(string entityName);

        IEntityLayout GetEntityLayout(string entityName);

        IList<MamPattern> GetPatterns();

        void SavePattern(MamPattern pattern);
    }
}
