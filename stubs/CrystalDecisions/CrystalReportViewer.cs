// Stands in for the Crystal Reports Windows Forms viewer (CrystalDecisions.Windows.Forms). It
// shows what the report was given: a tab with the report's texts and formula texts, and a tab
// with a grid for each of its tables.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TabControl tabs = new TabControl();
        private object reportSource;
        private string selectionFormula = string.Empty;
        private string viewTimeSelectionFormula = string.Empty;

        public CrystalReportViewer()
        {
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
        }

        /// <summary>The report to show; setting it shows that report.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ShowReport();
            }
        }

        /// <summary>
        /// These only store values in this stub; in the Crystal viewer they show or hide the group
        /// tree and pick the active view.
        /// </summary>
        public bool DisplayGroupTree { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public int ActiveViewIndex { get; set; }

        public string SelectionFormula
        {
            get { return selectionFormula; }
            // Only stored in this stub, with no filtering of the report's tables; the Crystal
            // viewer applies it as the record selection formula.
            set { selectionFormula = value; }
        }

        public string ViewTimeSelectionFormula
        {
            get { return viewTimeSelectionFormula; }
            set { viewTimeSelectionFormula = value; }
        }

        private void ShowReport()
        {
            while (tabs.TabPages.Count > 0)
            {
                TabPage old = tabs.TabPages[0];
                tabs.TabPages.RemoveAt(0);
                old.Dispose();
            }
            ReportDocument report = reportSource as ReportDocument;
            if (report == null)
                return;

            StringWriter texts = new StringWriter();
            texts.NewLine = "\r\n";
            texts.WriteLine(report.GetType().Name);
            texts.WriteLine();
            report.WriteTexts(texts);
            TextBox textBox = new TextBox();
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.Dock = DockStyle.Fill;
            textBox.Text = texts.ToString();
            TabPage textPage = new TabPage(report.GetType().Name);
            textPage.Controls.Add(textBox);
            tabs.TabPages.Add(textPage);

            foreach (KeyValuePair<string, Table> table in report.Database.Tables.Items)
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.DataSource = table.Value.Data;
                TabPage page = new TabPage(table.Key);
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }
        }
    }
}
