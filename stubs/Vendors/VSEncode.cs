// Stand-in for VSEncode.UILib, which no registry serves: encode parameters (codec and bit rate) and a panel
// of editors for them that is docked into a container.
using System.Windows.Forms;

namespace VSEncode
{
    public class EncodeParam
    {
        public string Codec { get; set; }

        public int BitRate { get; set; }
    }
}

namespace VSEncode.UILib
{
    public enum ContainerDisplayMode { Video, Audio }

    public interface IEncodeParamSettingPanel
    {
        ContainerDisplayMode Mode { set; }

        bool Readonly { set; }

        EncodeParam Param { get; set; }
    }

    public class EncodeParamSettingFactory
    {
        public static readonly EncodeParamSettingFactory Instance = new EncodeParamSettingFactory();

        public IEncodeParamSettingPanel AttachNewPanelTo(Control container)
        {
            EncodeParamSettingPanel panel = new EncodeParamSettingPanel();
            panel.Dock = DockStyle.Fill;
            container.Controls.Add(panel);
            return panel;
        }
    }

    internal class EncodeParamSettingPanel : UserControl, IEncodeParamSettingPanel
    {
        private readonly ComboBox _codec = new ComboBox();
        private readonly NumericUpDown _bitRate = new NumericUpDown();

        public EncodeParamSettingPanel()
        {
            Controls.Add(new Label { Text = "Codec", Location = new System.Drawing.Point(0, 6), AutoSize = true });
            _codec.Name = "codec";
            _codec.DropDownStyle = ComboBoxStyle.DropDownList;
            _codec.Location = new System.Drawing.Point(90, 3);
            Controls.Add(_codec);
            Controls.Add(new Label { Text = "Bit rate (kbps)", Location = new System.Drawing.Point(0, 34), AutoSize = true });
            _bitRate.Name = "bitRate";
            _bitRate.Maximum = 500000;
            _bitRate.Location = new System.Drawing.Point(90, 31);
            Controls.Add(_bitRate);
        }

        public ContainerDisplayMode Mode
        {
            set
            {
                _codec.Items.Clear();
                _codec.Items.AddRange(value == ContainerDisplayMode.Video
                    ? new object[] { "H.264", "MPEG-2", "DNxHD" }
                    : new object[] { "AAC", "MP2", "PCM" });
                _codec.SelectedIndex = 0;
                _bitRate.Value = value == ContainerDisplayMode.Video ? 8000 : 192;
            }
        }

        public bool Readonly
        {
            set
            {
                _codec.Enabled = !value;
                _bitRate.Enabled = !value;
            }
        }

        public EncodeParam Param
        {
            get { return new EncodeParam { Codec = (string)_codec.SelectedItem, BitRate = (int)_bitRate.Value }; }
            set
            {
                _codec.SelectedItem = value.Codec;
                _bitRate.Value = value.BitRate;
            }
        }
    }
}
