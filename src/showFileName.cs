using System;
using System.IO;
using System.Windows.Forms;

namespace DorsaRo
{
    /// <summary>
    /// Asks for a preset name and stores the current enbseries.ini as enbRoms\&lt;name&gt;.ba,
    /// the path the load and delete handlers of mainForm build.
    /// </summary>
    public partial class showFileName : Form
    {
        public showFileName()
        {
            InitializeComponent();
        }

        private void 确定按钮_Click(object sender, EventArgs e)
        {
            string 存档名 = 存档名textBox.Text;
            if (存档名 == "")
            {
                MessageBox.Show("请输入存档名称！");
                return;
            }
            string ini路径 = AppDomain.CurrentDomain.BaseDirectory + "enbseries.ini";
            string ba路径 = AppDomain.CurrentDomain.BaseDirectory + "enbRoms\\" + 存档名 + ".ba";
            File.Copy(ini路径, ba路径, true);
            MessageBox.Show("保存配置文件成功！");
            this.Close();
        }
    }
}
