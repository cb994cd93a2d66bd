/*
 * Translates the text in txtTran through Google and puts the first result in txtFinaly. Each
 * further result becomes a label and text box pair in panelContent. Both text changes and the
 * radio buttons lead to ShowContent, and before each call the panel's old controls are disposed,
 * because ShowContent only adds controls. timer1 fires 1500 ms after it is enabled, translates in
 * the checked direction and then disables itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using bxyztSkin.CControls;
using bxyztSkin.CForm;
using Comm;
using Entity;

namespace SimpleDBToolVersionUp
{
    public partial class FrmTranslatin : EnterForm
    {
        public FrmTranslatin()
        {
            InitializeComponent();
        }

        private void radioButtonzte_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the choice switches, and this guard lets
            // only the newly checked one rebuild. Disposing Controls[0] removes it from the panel,
            // so the loop ends once the panel is empty.
            if (!radioButtonzte.Checked)
                return;
            while (panelContent.Controls.Count > 0)
                panelContent.Controls[0].Dispose();
            ShowContent(true);
        }

        private void radioButtonetz_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonetz.Checked)
                return;
            while (panelContent.Controls.Count > 0)
                panelContent.Controls[0].Dispose();
            ShowContent(false);
        }

        /// <summary>
        /// A type of true translates Chinese to English, and false translates English to Chinese.
        /// Empty input clears txtFinaly, while a null or empty result list leaves everything as it
        /// was.
        /// </summary>
        public void ShowContent(bool type)
        {
            if (txtTran.Text.Length > 0)
            {
                Google g = new Google();
                List<TranslateModel> lMode;
                if (type)
                    lMode = g.ZHCNToEN(txtTran.Text);
                else
                    lMode = g.ENToZHCN(txtTran.Text);
                if (lMode != null && lMode.Count > 0)
                {
                    // Each extra result moves 125 px right before it is placed, so pairs land at x
                    // 5, 130, 255 and so on, with labels at y 19 and text boxes at y 46.
                    int showlocationx = -120;
                    int contentlocationx = -120;
                    int showlocationy = 19;
                    int contentlocationy = 46;
                    txtFinaly.Text = lMode[0].Name;
                    if (lMode.Count > 1)
                    {
                        for (int i = 1; i < lMode.Count; i++)
                        {
                            showlocationx += 125;
                            contentlocationx += 125;
                            Label lShowType=new Label();
                            lShowType.Name = "showtype" + i.ToString();
                            lShowType.Location = new Point(showlocationx, showlocationy);
                            lShowType.Size = new Size(40, 12);
                            TextBox txtContent = new TextBox();
                            txtContent.Name = "content" + i.ToString();
                            txtContent.Location = new Point(contentlocationx, contentlocationy);
                            txtContent.Size = new Size(100, 200);
                            txtContent.BorderStyle = BorderStyle.None;
                            txtContent.Multiline = true;
                            txtContent.ScrollBars = ScrollBars.Vertical;
                            // Value is split on commas with empty pieces dropped. The first piece
                            // labels the pair, and each later piece becomes one line of the box. A
                            // Value with no non-empty piece makes content[0] throw.
                            string[] content = lMode[i].Value.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                            lShowType.Text = content[0];
                            StringBuilder str = new StringBuilder();
                            for (int j = 1; j < content.Length; j++)
                            {
                                str.Append(content[j] + "\r\n");
                            }
                            txtContent.Text = str.ToString();
                            lShowType.Disposed += new EventHandler(l_Disposed);
                            txtContent.Disposed += new EventHandler(t_Disposed);
                            panelContent.Controls.Add(lShowType);
                            panelContent.Controls.Add(txtContent);
                        }
                    }
                }
            }
            else
            {
                txtFinaly.Clear();
            }
        }

        void t_Disposed(object sender, EventArgs e)
        {
        }

        void l_Disposed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Static, so every open FrmTranslatin shares this last-seen text.
        /// </summary>
        private static string _txtContent = "";
        private void txtTran_TextChanged(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            _txtContent = txtTran.Text;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 starts enabled, so the first tick after load compares two empty strings, and
            // ShowContent clears txtFinaly.
            if (_txtContent.Equals(txtTran.Text))
            {
                // Cleared first, the old controls freed, because ShowContent only adds controls.
                while (panelContent.Controls.Count > 0)
                    panelContent.Controls[0].Dispose();
                if (radioButtonetz.Checked)
                {
                    ShowContent(false);
                }
                else if (radioButtonzte.Checked)
                {
                    ShowContent(true);
                }
            }
            // Disabled after every tick, so one translation runs each time txtTran_TextChanged
            // enables the timer.
            timer1.Enabled = false;
        }
    }
}
