/*
 * Models a pattern's workflow as a list of action nodes, each pairing a display name, a node type
 * and an action. Audit nodes also carry the node types that a failed audit sends material back to.
 * The factory builds new nodes on every call, so workflows never share node objects, and
 * ActionNodeNone supplies the End entry that closes a list.
 */
using System.Collections.Generic;

namespace Mam
{
    public enum Action { None, Ingest, TranscodeMedia, EnterSimpleCatalog, Audit }

    /// <summary>
    /// The factory pairs these with Action one to one: head with Ingest, Transcode with
    /// TranscodeMedia, Catalog with EnterSimpleCatalog, and Audit with Audit.
    /// </summary>
    public enum ActionNodeType { None, head, Transcode, Catalog, Audit }

    public interface IActionNode
    {
        string Name { get; }

        ActionNodeType NodeType { get; }

        Action Action { get; }

        AuditExtension AuditExt { get; }
    }

    /// <summary>The settings of an audit step: where a failed audit sends the material back to.</summary>
    public class AuditExtension
    {
        public AuditExtension()
        {
            UnpassBranch = new List<ActionNodeType>();
        }

        /// <summary>
        /// The list starts empty and holds node types rather than nodes; it cannot be replaced but
        /// can be filled.
        /// </summary>
        public List<ActionNodeType> UnpassBranch { get; private set; }

        public bool AuditorCanUpdate { get; set; }
    }

    public class ActionNode : IActionNode
    {
        public ActionNode(string name, ActionNodeType nodeType, Action action, AuditExtension auditExt)
        {
            Name = name;
            NodeType = nodeType;
            Action = action;
            // In the factory, only the Audit node gets an AuditExtension; the others and
            // ActionNodeNone pass null, so readers of AuditExt must allow for null.
            AuditExt = auditExt;
        }

        public string Name { get; private set; }

        public ActionNodeType NodeType { get; private set; }

        public Action Action { get; private set; }

        public AuditExtension AuditExt { get; private set; }

        /// <summary>
        /// List controls show a node by its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The end marker that closes a workflow in the designer's list; it is not a step of the pattern.</summary>
    public class ActionNodeNone : ActionNode
    {
        public ActionNodeNone() : base("End", ActionNodeType.None, Action.None, null)
        {
        }
    }

    public class Workflow
    {
        public Workflow()
        {
            Nodes = new List<IActionNode>();
        }

        public List<IActionNode> Nodes { get; private set; }
    }

    public class WorkflowWidgetFactory
    {
        /// <summary>
        /// The factory holds no state, so one shared instance is enough.
        /// </summary>
        public static readonly WorkflowWidgetFactory Instance = new WorkflowWidgetFactory();

        /// <summary>A fresh node for every step the client knows, the head step first.</summary>
        public List<IActionNode> CreateActionNodeList()
        {
            // A new list and new nodes on each call mean the Audit node's AuditExtension is never
            // shared between callers.
            return new List<IActionNode>
            {
                new ActionNode("Ingest", ActionNodeType.head, Action.Ingest, null),
                new ActionNode("Transcode", ActionNodeType.Transcode, Action.TranscodeMedia, null),
                new ActionNode("Catalog", ActionNodeType.Catalog, Action.EnterSimpleCatalog, null),
                new ActionNode("Audit", ActionNodeType.Audit, Action.Audit, new AuditExtension()),
            };
        }
    }
}
