/*
 * Builds an HTML document describing the tables listed in the embedded CurrentServiceInfo control.
 * btnCreate_Click locks the inputs and starts CreateDocument on a thread-pool thread through the
 * delegate's BeginInvoke. CreateDocument reads each table's columns through BLL.Read, passes the
 * tables it got to WordProcess.HtmlCreate.CreateHtml, and opens Explorer at
 * Comm.Configurtion.HtmlPath. CreateDone then unlocks the inputs on the UI thread and reports any
 * exception.
 */
using Entity;
using Entity.Enum;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleDBToolVersionUp
{
    public partial class FrmCreateWord : bxyztSkin.CForm.EnterForm
    {
        /// <summary>
        /// Supplies the database name, connection string and table list; it is added in code below
        /// the title area, at y = 40.
        /// </summary>
        CurrentServiceInfo uc = null;
        BLL.Read _read=null;
        public FrmCreateWord()
        {
            InitializeComponent();
            uc = new CurrentServiceInfo();
            uc.Location = new Point( 0, 40);
            this.Controls.Add(uc);
            btnCreate.Caption = "生成文档";
            btnView.Caption = "预览";
        }

        private void btnView_Click(object sender, EventArgs e)
        {

        }
        public   void CreateDocument()
        {
          
            string dbName = uc.DBName;
           // A new reader is built on each run, so it always uses the connection selected at that
           // moment.
           _read = new BLL.Read(uc.SelectConnStr);
            List<Table> list = new List<Table>();
            Table t;
            foreach (Table item in uc.listBoxTables.Items)
            {
                // Tables for which ReadColumns returns null are left out of the document.
                t = _read.ReadColumns(dbName, item.TableName);
                if (t != null)
                {
                    list.Add(t);
                }
            }
            // With no readable tables nothing is written, but Explorer still opens the output
            // folder.
            if (list != null && list.Count > 0)
            {
                WordProcess.HtmlCreate.CreateHtml(dbName, list);
            }
            System.Diagnostics.Process.Start("explorer.exe", Comm.Configurtion.HtmlPath);
        }
        public delegate void CreateHtmlHandler();
        private void btnCreate_Click(object sender, EventArgs e)
        {
            btnCreate.Enabled = false;
            uc.Enabled = false;
            btnView.Enabled = false;
            CreateHtmlHandler d = new CreateHtmlHandler(CreateDocument);
            // Returns at once; CreateDocument runs on a thread-pool thread, and CreateDone enables
            // the controls again when it has ended.
            d.BeginInvoke(CreateDone, d);
        }

        /// <summary>
        /// EndInvoke rethrows what CreateDocument raised; it is shown, and the controls are enabled
        /// again on the form's own thread, if the form is still open.
        /// </summary>
        private void CreateDone(IAsyncResult r)
        {
            string error = null;
            try
            {
                ((CreateHtmlHandler)r.AsyncState).EndInvoke(r);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            // Once the form is closed its handle is gone and Invoke would throw, so the result is
            // dropped.
            if (!IsHandleCreated)
            {
                return;
            }
            Invoke(new MethodInvoker(delegate
            {
                uc.Enabled = true;
                btnView.Enabled = true;
                btnCreate.Enabled = true;
                if (error != null)
                {
                    bxyztSkin.CForm.FormBase.Alert("生成文档失败：" + error);
                }
            }));
        }
    }
}
