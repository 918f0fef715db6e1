// Stand-in for iTextSharp (stubs/iTextSharp): 001_OpenReports importa questi namespace senza usarne nulla.
namespace iTextSharp.text.xml
{
    internal static class Segnaposto
    {
    }
}

namespace iTextSharp.text.html
{
    internal static class Segnaposto
    {
    }
}
