using Newtonsoft.Json;

namespace Obsalin.Helpers
{
    /// <summary>
    /// Keeps each phone found as one lead of the session: a new phone is inserted, a known phone whose data
    /// changed is updated and a known phone with the same data is ignored, each counted in the session.
    /// </summary>
    public class SaveItemHelper
    {
        readonly FrmEvviZo Form;

        public SaveItemHelper(FrmEvviZo form)
        {
            Form = form;
        }

        public void SaveItem(string email, string phone, string name, int isMobile, string[] address, string link,
            string price, string types, string publications, string area, string rooms, string status)
        {
            var session = Form.Session;
            var lead = new Lead
            {
                Email = email, Phone = phone, Name = name, IsMobile = isMobile, Address = string.Join(", ", address), Link = link,
                Price = price, Types = types, Publications = publications, Area = area, Rooms = rooms, Status = status
            };
            int i = session.Results.FindIndex(l => l.Phone == phone);
            if (i < 0)
            {
                session.Results.Add(lead);
                session.JmlInsert++;
            }
            else if (JsonConvert.SerializeObject(session.Results[i]) != JsonConvert.SerializeObject(lead))
            {
                session.Results[i] = lead;
                session.JmlUpdate++;
            }
            else
                session.JmlIgnored++;
            Form.SetDataList(true);
        }
    }
}
