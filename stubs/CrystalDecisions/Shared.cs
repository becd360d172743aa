// Stands in for the Crystal Reports shared types (CrystalDecisions.Shared): the paper settings the
// program sets on a report's print options, and two types it names only in signatures.
namespace CrystalDecisions.Shared
{
    public enum PaperSize
    {
        PaperA4,
        PaperA4Small,
        PaperA5,
        PaperLetter
    }

    public enum PaperOrientation
    {
        Portrait,
        Landscape
    }

    public enum PaperSource
    {
        Auto
    }

    /// <summary>Page margins in twips.</summary>
    public struct PageMargins
    {
        public int leftMargin;
        public int rightMargin;
        public int topMargin;
        public int bottomMargin;
    }

    /// <summary>Named only as the owner of a toolbox bitmap.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is made for.</summary>
    public class RequestContext
    {
    }
}
