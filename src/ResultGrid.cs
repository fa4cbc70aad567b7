using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The grid of the leads kept in a session.
    /// </summary>
    public class ResultGrid : DataGridView
    {
        public List<Lead> Datas { get; } = new List<Lead>();

        public ResultGrid()
        {
            AllowUserToAddRows = false;
            ReadOnly = true;
            foreach (string column in new[] { "Url", "Name", "Phone", "City", "Email" })
                Columns.Add(column, column);
        }

        /// <summary>
        /// Keeps and shows the lead, and marks it done.
        /// </summary>
        public void AddData(Lead lead)
        {
            Datas.Add(lead);
            Rows.Add(lead.Url, lead.Name, lead.Phone, lead.City, lead.Email);
            lead.Progres = 2;
        }
    }
}
