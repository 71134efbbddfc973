/*
 * Holds one pattern's settings: its name, a workflow that starts empty, one catalog entity name
 * for each of four levels, and whether and how preview media is encoded.
 */
using VSEncode;

namespace Mam.Entity
{
    /// <summary>A named workflow template for incoming material.</summary>
    public class MamPattern
    {
        public MamPattern()
        {
            Workflow = new Workflow();
        }

        public string Name { get; set; }

        /// <summary>
        /// The setter is private, so steps are changed through Workflow.Nodes and the Workflow
        /// object is never replaced.
        /// </summary>
        public Workflow Workflow { get; private set; }

        public string ProgramLayerEntityName { get; set; }

        public string SequenceLayerEntityName { get; set; }

        public string SceneLayerEntityName { get; set; }

        public string ShotLayerEntityName { get; set; }

        public bool NeedPreviewEncode { get; set; }

        public EncodeParam VideoEncodeParam { get; set; }

        public EncodeParam AudioEncodeParam { get; set; }

        /// <summary>The catalog entity of a level: 0 program, 1 sequence (segment), 2 scene, 3 shot; "" where none.</summary>
        public string GetEntityNameOfLevel(int level)
        {
            string[] names = { ProgramLayerEntityName, SequenceLayerEntityName, SceneLayerEntityName, ShotLayerEntityName };
            // A level outside 0 to 3 throws IndexOutOfRangeException. An unset name gives an empty
            // string; for example, with no ShotLayerEntityName, level 3 returns "".
            return names[level] ?? string.Empty;
        }
    }
}
