using System;
using System.Data;
using System.IO;
using System.Web;
using ExcelExporter;

// Renders a data set of two tables, and an HTML string, as Excel files (HTML that Excel opens).
// Usage: ExcelExporterExample.exe [folder]
class Program
{
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : ".";
        DataSet ds = new DataSet();
        DataTable cani = ds.Tables.Add("Cani");
        cani.Columns.Add("Nome");
        cani.Columns.Add("Razza");
        cani.Rows.Add("Fido", "Beagle");
        cani.Rows.Add("Argo", "Setter inglese");
        DataTable giudici = ds.Tables.Add("Giudici");
        giudici.Columns.Add("Cognome");
        giudici.Rows.Add("Bianchi");

        Render(Path.Combine(folder, "dataset.xls"), response => new RenderExcel().ConvertDataSet(response, ds));
        Render(Path.Combine(folder, "html.xls"), response => new RenderExcel().ConvertHtml(response, "<table><tr><td>Expo Canina</td></tr></table>"));
    }

    static void Render(string fileName, Action<HttpResponse> render)
    {
        using (StreamWriter writer = new StreamWriter(fileName))
        {
            HttpResponse response = new HttpResponse(writer);
            render(response);
            response.Flush();
        }
        Console.WriteLine(fileName);
    }
}
