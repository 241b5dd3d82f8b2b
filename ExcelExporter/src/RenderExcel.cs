/*
 * Sends data to the browser as HTML marked with the Excel content type, so the client can open it
 * as a spreadsheet. For a DataSet, each table is sent as two grids from one reused DataGrid: a
 * one-cell heading grid, then the table itself. The other method writes caller-supplied HTML as it
 * is. Both clear the response first and end it after writing.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ExcelExporter
{
	public class RenderExcel
	{

        public RenderExcel()
		{
		}

        public void ConvertDataSet(HttpResponse response, DataSet ds)
        {
            try
            {
                // Clearing drops anything already buffered, so only the grid markup reaches the
                // client.
                response.Clear();
                response.Charset = "";
                response.ContentType = "application/vnd.ms-excel";

                DataGrid dg = new DataGrid();

                for (int i = 0; i < ds.Tables.Count; i++)
                {

                    // The heading table has one string row, e.g. a table Orders with 12 rows gives
                    // "Orders - 12 rows".
                    DataTable headingTable = new DataTable(ds.Tables[i].TableName);
                    DataColumn headingColumn = new DataColumn();
                    headingColumn.DataType = typeof(string);
                    headingColumn.ColumnName = "Table Name";
                    headingTable.Columns.Add(headingColumn);
                    String[] heading = { ds.Tables[i].TableName + " - " + ds.Tables[i].Rows.Count.ToString() + " rows" };
                    headingTable.Rows.Add(heading);

                    StringWriter sw = new StringWriter();
                    HtmlTextWriter htw = new HtmlTextWriter(sw);

                    dg.DataSource = headingTable;
                    dg.DataBind();
                    dg.RenderControl(htw);
                    response.Write(sw.ToString());

                    // A fresh writer keeps the heading markup out of this grid's output.
                    sw = new StringWriter();
                    htw = new HtmlTextWriter(sw);
                    // The same DataGrid is rebound, and DataBind rebuilds its items from the new
                    // source.
                    dg.DataSource = ds.Tables[i];
                    dg.DataBind();
                    dg.RenderControl(htw);
                    response.Write(sw.ToString());

                }

                response.End();
                response.Write("");
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void ConvertHtml(HttpResponse response, String html)
        {
            try
            {
                response.Clear();
                response.Charset = "";
                response.ContentType = "application/vnd.ms-excel";

                // The markup is written unchanged, so the caller must supply valid table HTML.
                response.Write(html);
                response.End();
                response.Write("");
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

	}

}
