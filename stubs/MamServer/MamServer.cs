// Stand-in for the MAM server: serves the catalog entities and the patterns from one XML data file (MamServer.xml
// beside it), and writes the file when a pattern is saved.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Mam;
using Mam.Entity;
using Mam.EntityTransfer;
using MamClient2.PatternStation;
using VSEncode;

namespace Mam.Server
{
    public class MamServer : IPatternService
    {
        private readonly string _dataFile;
        private readonly XDocument _data;
        private readonly Dictionary<MamPattern, XElement> _served = new Dictionary<MamPattern, XElement>();

        public MamServer(string dataFile)
        {
            _dataFile = dataFile;
            _data = XDocument.Load(dataFile);
        }

        public IEnumerable<string> CatalogEntityNames
        {
            get { return _data.Root.Elements("entity").Select(e => (string)e.Attribute("name")).ToList(); }
        }

        public IEntityDesc GetEntityDesc(string entityName)
        {
            EntityDesc desc = new EntityDesc();
            foreach (XElement field in Entity(entityName).Elements("field"))
            {
                desc.Fields.Add(new EntityField((string)field.Attribute("name"), (string)field.Attribute("caption")));
            }
            return desc;
        }

        public IEntityLayout GetEntityLayout(string entityName)
        {
            EntityLayout layout = new EntityLayout();
            foreach (XElement field in Entity(entityName).Elements("field"))
            {
                layout.SetPlace((string)field.Attribute("name"), new Point((int)field.Attribute("column"), (int)field.Attribute("row")));
            }
            return layout;
        }

        /// <summary>Fresh copies of the stored patterns.</summary>
        public IList<MamPattern> GetPatterns()
        {
            List<MamPattern> patterns = new List<MamPattern>();
            foreach (XElement element in _data.Root.Elements("pattern"))
            {
                MamPattern pattern = ReadPattern(element);
                _served[pattern] = element;
                patterns.Add(pattern);
            }
            return patterns;
        }

        /// <summary>Stores a pattern in place of the one it was read from, and writes the data file.</summary>
        public void SavePattern(MamPattern pattern)
        {
            XElement element = WritePattern(pattern);
            _served[pattern].ReplaceWith(element);
            _served[pattern] = element;
            _data.Save(_dataFile);
        }

        private XElement Entity(string entityName)
        {
            return _data.Root.Elements("entity").Single(e => (string)e.Attribute("name") == entityName);
        }

        private static MamPattern ReadPattern(XElement element)
        {
            MamPattern pattern = new MamPattern
            {
                Name = (string)element.Attribute("name"),
                ProgramLayerEntityName = (string)element.Attribute("program"),
                SequenceLayerEntityName = (string)element.Attribute("sequence"),
                SceneLayerEntityName = (string)element.Attribute("scene"),
                ShotLayerEntityName = (string)element.Attribute("shot"),
                NeedPreviewEncode = (bool)element.Attribute("previewEncode"),
                VideoEncodeParam = ReadParam(element.Element("video")),
                AudioEncodeParam = ReadParam(element.Element("audio")),
            };
            List<IActionNode> known = WorkflowWidgetFactory.Instance.CreateActionNodeList();
            foreach (XElement step in element.Elements("step"))
            {
                ActionNodeType type = (ActionNodeType)Enum.Parse(typeof(ActionNodeType), (string)step.Attribute("type"));
                IActionNode node = known.Single(n => n.NodeType == type);
                if (node.AuditExt != null)
                {
                    node.AuditExt.AuditorCanUpdate = (bool)step.Attribute("auditorCanUpdate");
                    foreach (XElement unpass in step.Elements("unpass"))
                    {
                        node.AuditExt.UnpassBranch.Add((ActionNodeType)Enum.Parse(typeof(ActionNodeType), (string)unpass.Attribute("type")));
                    }
                }
                pattern.Workflow.Nodes.Add(node);
            }
            return pattern;
        }

        private static XElement WritePattern(MamPattern pattern)
        {
            XElement element = new XElement("pattern",
                new XAttribute("name", pattern.Name),
                new XAttribute("program", pattern.GetEntityNameOfLevel(0)),
                new XAttribute("sequence", pattern.GetEntityNameOfLevel(1)),
                new XAttribute("scene", pattern.GetEntityNameOfLevel(2)),
                new XAttribute("shot", pattern.GetEntityNameOfLevel(3)),
                new XAttribute("previewEncode", pattern.NeedPreviewEncode));
            foreach (IActionNode node in pattern.Workflow.Nodes)
            {
                XElement step = new XElement("step", new XAttribute("type", node.NodeType));
                if (node.AuditExt != null)
                {
                    step.Add(new XAttribute("auditorCanUpdate", node.AuditExt.AuditorCanUpdate));
                    step.Add(node.AuditExt.UnpassBranch.Select(type => new XElement("unpass", new XAttribute("type", type))));
                }
                element.Add(step);
            }
            element.Add(WriteParam("video", pattern.VideoEncodeParam), WriteParam("audio", pattern.AudioEncodeParam));
            return element;
        }

        private static EncodeParam ReadParam(XElement element)
        {
            return element == null ? null : new EncodeParam { Codec = (string)element.Attribute("codec"), BitRate = (int)element.Attribute("bitRate") };
        }

        private static XElement WriteParam(string name, EncodeParam param)
        {
            return param == null ? null : new XElement(name, new XAttribute("codec", param.Codec), new XAttribute("bitRate", param.BitRate));
        }
    }
}
