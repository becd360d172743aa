// Stands in for the Crystal Reports runtime engine (CrystalDecisions.CrystalReports.Engine). There
// are no report layouts here: a report keeps what the program gives it (tables, texts, formula
// texts, print options) and PrintToPrinter writes that as plain text into the folder named by the
// BRADELIX_PRINT_DIR environment variable (default: BradeLix-print under the temp folder).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Items reached by name, each made on first use and then the same object. Names are not
    /// case-sensitive.
    /// </summary>
    public class NamedCollection<T> where T : class
    {
        private readonly Func<string, T> create;
        private readonly Dictionary<string, T> byName = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        private readonly List<KeyValuePair<string, T>> items = new List<KeyValuePair<string, T>>();

        internal NamedCollection(Func<string, T> create)
        {
            this.create = create;
        }

        public T this[string name]
        {
            get
            {
                T item;
                if (!byName.TryGetValue(name, out item))
                {
                    item = create(name);
                    byName.Add(name, item);
                    items.Add(new KeyValuePair<string, T>(name, item));
                }
                return item;
            }
        }

        /// <summary>Name and item, in the order they were first used.</summary>
        internal List<KeyValuePair<string, T>> Items
        {
            get { return items; }
        }
    }

    /// <summary>Sections by name, or by position: Sections[i] is Sections["Section" + (i + 1)].</summary>
    public class SectionCollection : NamedCollection<Section>
    {
        internal SectionCollection() : base(name => new Section())
        {
        }

        public Section this[int index]
        {
            get { return this["Section" + (index + 1).ToString(CultureInfo.InvariantCulture)]; }
        }
    }

    public class ReportDocument : Component
    {
        private const string PrintDirVariable = "BRADELIX_PRINT_DIR";

        private readonly Database database = new Database();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        private readonly PrintOptions printOptions = new PrintOptions();

        public Database Database
        {
            get { return database; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        /// <summary>Releases the loaded report; the stand-in holds nothing to release.</summary>
        public void Close()
        {
        }

        /// <summary>
        /// Writes the report as plain text to a new file in the print folder. Never throws: a
        /// failed write loses the printout, as a printer fault would.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            try
            {
                string dir = Environment.GetEnvironmentVariable(PrintDirVariable);
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Path.GetTempPath(), "BradeLix-print");
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture)
                    + "_" + GetType().Name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                using (StreamWriter w = new StreamWriter(file, false, new UTF8Encoding(false)))
                {
                    w.WriteLine("Report: " + GetType().FullName);
                    w.WriteLine("Printer: " + (string.IsNullOrEmpty(printOptions.PrinterName) ? "(default)" : printOptions.PrinterName));
                    // The copy count, collation and page range are only written into the file, and
                    // every text is written once whatever pages are asked for, whereas Crystal
                    // prints that many copies of those pages.
                    w.WriteLine("Copies: " + nCopies + ", collated: " + collated + ", pages: " + startPageN + "-" + endPageN);
                    PageMargins m = printOptions.PageMargins;
                    w.WriteLine("Paper: " + printOptions.PaperSize + ", " + printOptions.PaperOrientation + ", " + printOptions.PaperSource
                        + ", margins " + m.leftMargin + " " + m.rightMargin + " " + m.topMargin + " " + m.bottomMargin);
                    WriteTexts(w);
                    foreach (KeyValuePair<string, Table> table in database.Tables.Items)
                        WriteTable(w, table.Key, table.Value.Data);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>The non-empty texts of the objects not suppressed, section by section, then the formula texts.</summary>
        internal void WriteTexts(TextWriter w)
        {
            List<KeyValuePair<string, Section>> sections = new List<KeyValuePair<string, Section>>(reportDefinition.Sections.Items);
            sections.Sort((a, b) => SectionNumber(a.Key) != SectionNumber(b.Key)
                ? SectionNumber(a.Key).CompareTo(SectionNumber(b.Key))
                : string.Compare(a.Key, b.Key, StringComparison.OrdinalIgnoreCase));
            foreach (KeyValuePair<string, Section> section in sections)
            {
                foreach (KeyValuePair<string, ReportObject> item in section.Value.ReportObjects.Items)
                {
                    TextObject text = item.Value as TextObject;
                    if (text != null && !text.ObjectFormat.EnableSuppress && !string.IsNullOrEmpty(text.Text))
                        w.WriteLine(section.Key + "." + item.Key + ": " + text.Text);
                }
            }
            foreach (KeyValuePair<string, FormulaFieldDefinition> formula in dataDefinition.FormulaFields.Items)
            {
                if (!string.IsNullOrEmpty(formula.Value.Text))
                    w.WriteLine("Formula " + formula.Key + ": " + formula.Value.Text);
            }
        }

        private static int SectionNumber(string name)
        {
            int n;
            return name.StartsWith("Section", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(name.Substring(7), NumberStyles.None, CultureInfo.InvariantCulture, out n) ? n : int.MaxValue;
        }

        private static void WriteTable(TextWriter w, string name, DataTable data)
        {
            w.WriteLine();
            if (data == null)
            {
                w.WriteLine("Table " + name + ": no data");
                return;
            }
            w.WriteLine("Table " + name + ": " + data.Rows.Count + " rows");
            string[] cells = new string[data.Columns.Count];
            for (int c = 0; c < cells.Length; c++)
                cells[c] = data.Columns[c].ColumnName;
            w.WriteLine(string.Join("\t", cells));
            foreach (DataRow row in data.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                for (int c = 0; c < cells.Length; c++)
                {
                    object value = row[c];
                    byte[] bytes = value as byte[];
                    cells[c] = bytes != null ? "(" + bytes.Length + " bytes)" : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                w.WriteLine(string.Join("\t", cells));
            }
        }
    }

    /// <summary>The base of the report classes made from report layouts.</summary>
    public class ReportClass : ReportDocument
    {
        private string resourceName = string.Empty;
        private bool newGenerator;
        private string fullResourceName = string.Empty;

        public virtual string ResourceName
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public virtual bool NewGenerator
        {
            get { return newGenerator; }
            set { newGenerator = value; }
        }

        public virtual string FullResourceName
        {
            get { return fullResourceName; }
            set { fullResourceName = value; }
        }
    }

    public class Database
    {
        private readonly NamedCollection<Table> tables = new NamedCollection<Table>(name => new Table());

        public NamedCollection<Table> Tables
        {
            get { return tables; }
        }
    }

    public class Table
    {
        internal DataTable Data { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            Data = dataTable;
        }
    }

    public class ReportDefinition
    {
        private readonly SectionCollection sections = new SectionCollection();

        public SectionCollection Sections
        {
            get { return sections; }
        }
    }

    public class Section
    {
        // Every object is the most derived kind, so any cast the program makes succeeds.
        private readonly NamedCollection<ReportObject> reportObjects = new NamedCollection<ReportObject>(name => new BlobFieldObject());

        public Section()
        {
            // Every section starts at a fixed 1440 twips (one inch) here, whereas Crystal takes a
            // section's height from the report layout.
            Height = 1440;
        }

        /// <summary>In twips.</summary>
        public int Height { get; set; }

        public NamedCollection<ReportObject> ReportObjects
        {
            get { return reportObjects; }
        }
    }

    public class ObjectFormat
    {
        public bool EnableSuppress { get; set; }
    }

    /// <summary>An object placed in a section; positions and sizes in twips.</summary>
    public class ReportObject
    {
        private readonly ObjectFormat objectFormat = new ObjectFormat();

        public ReportObject()
        {
            // Every object starts at 0,0 and 1440 by 240 twips here, whereas Crystal takes each
            // object's place and size from the layout.
            Width = 1440;
            Height = 240;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public ObjectFormat ObjectFormat
        {
            get { return objectFormat; }
        }
    }

    public class TextObject : ReportObject
    {
        private string text = string.Empty;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    public class FieldObject : TextObject
    {
    }

    public class BlobFieldObject : FieldObject
    {
    }

    public class DataDefinition
    {
        private readonly NamedCollection<FormulaFieldDefinition> formulaFields =
            new NamedCollection<FormulaFieldDefinition>(name => new FormulaFieldDefinition());

        public NamedCollection<FormulaFieldDefinition> FormulaFields
        {
            get { return formulaFields; }
        }
    }

    public class FormulaFieldDefinition
    {
        private string text = string.Empty;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    public class PrintOptions
    {
        private string printerName = string.Empty;
        private PageMargins pageMargins;

        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        public PaperSize PaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
        public PaperSource PaperSource { get; set; }

        public PageMargins PageMargins
        {
            get { return pageMargins; }
        }

        public void ApplyPageMargins(PageMargins margins)
        {
            // The margins are only stored and shown in the printout's header. Until this is called
            // they read as the struct's default, whereas Crystal applies them to the printed pages
            // and starts from the layout's own margins.
            pageMargins = margins;
        }
    }
}
