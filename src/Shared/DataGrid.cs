using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>A grid that shows the rows of Datas; setting AdaPerubahan ("changed") shows them again, after which it reads false.</summary>
    public class DataGrid<T> : DataGridView
    {
        public List<T> Datas { get; set; } = new List<T>();

        public bool AdaPerubahan
        {
            get => false;
            set
            {
                if (!value)
                    return;
                DataSource = null;
                DataSource = Datas;
            }
        }
    }
}
